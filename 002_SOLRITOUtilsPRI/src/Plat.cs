/*
 * Groups a set of helper objects around one shared engine instance and provides static routines
 * that locate an installed runtime and read values from its configuration. The Plat constructor
 * hands the same engine to each helper it builds. In the runtime-config helper, a line code maps
 * to a registry key, that key names a machine-level environment variable holding the install path,
 * and the path is then used to load the runtime configuration type by reflection. ReturnValueXXX
 * chains these steps: it validates inputs, resolves the path, configures and loads the runtime
 * object, then reads a property either through a platform instance or through a generic
 * ReturnValue call.
 */
using System;
using System.Linq;

namespace SOLRITO.Utils.PRI {
    public partial class Plat {
        private PRImotor EngineERP;

        /// <summary>
        /// Every helper receives the same engine reference, so they all work against one engine
        /// object; the properties are get-only and cannot be replaced once construction ends.
        /// </summary>
        public Plat(PRImotor Engine) {
            this.EngineERP = Engine;
            this.AttachFiles = new PltAttachFiles(Engine);
            this.DbTempTables = new PltDbTempTables(Engine);
            this.PrefUtilStd = new PltPrefUtilStd(Engine);
            this.RegistryPrimavera = new PltRegistryPrimavera(Engine);
            this.RuntimeConfig = new PltRuntimeConfig(Engine);
            this.ReportsEmail = new PltReportsEmail(Engine);
            this.Licensing = new PltLicensing(Engine);
        }

        public PltAttachFiles AttachFiles { get; }
        public PltDbTempTables DbTempTables { get; }
        public PltPrefUtilStd PrefUtilStd { get; }
        public PltRegistryPrimavera RegistryPrimavera { get; }
        public PltRuntimeConfig RuntimeConfig { get; }
        public PltReportsEmail ReportsEmail { get; }
        public PltLicensing Licensing { get; }

        public partial class PltRuntimeConfig {
            private PRImotor EngineERP;

            public PltRuntimeConfig(PRImotor Engine) {
                this.EngineERP = Engine;
            }

            /// <summary>
            /// Maps a numeric line code to a named enum value, loaded by reflection from the
            /// runtime library under strPathAPL. Only 0, 1 and 3 are accepted; any other code, 2
            /// included, throws an ExpectedException.
            /// </summary>
            public static object Convert_EnumPlatformType(short intTipoPlataforma, string strPathAPL) {
                if (intTipoPlataforma == (short)0) {
                    return Reflection.CreateEnumInstance("Primavera.Platform.Runtime.dll", strPathAPL, "EnumPlatformType", "enuExecutive", false);
                } else if (intTipoPlataforma == (short)1) {
                    return (object)Reflection.CreateEnumInstance("Primavera.Platform.Runtime.dll", strPathAPL, "EnumPlatformType", "enuProfessional", false);
                } else if (intTipoPlataforma == (short)3) {
                    return (object)Reflection.CreateEnumInstance("Primavera.Platform.Runtime.dll", strPathAPL, "EnumPlatformType", "enuEvolution", false);
                } else {
                    throw new ExpectedException(string.Format(UserMsg.RES_CHK_INVALID_CODE_WITHIN, (object)"EnumPlatformType", (object)intTipoPlataforma));
                }
            }

            /// <summary>
            /// Matching is case-insensitive through ToUpper, and each line family accepts four
            /// spellings. Example: ComputeRegKey("100", "lp") upper-cases the line to LP and
            /// returns SGP100. A null strLinha throws before the switch is reached, and an unknown
            /// value throws with the version in the message.
            /// </summary>
            public static string ComputeRegKey(string strVersao, string strLinha) {
                switch (strLinha.ToUpper()) {
                    case "LE":
                    case "0":
                    case "E":
                    case "TPEMPRESARIAL":
                        return "SGE" + strVersao;
                    case "LP":
                    case "1":
                    case "P":
                    case "TPPROFISSIONAL":
                        return "SGP" + strVersao;
                    case "LS":
                    case "2":
                    case "S":
                    case "TPFIRST":
                        return "SGS" + strVersao;
                    case "LV":
                    case "3":
                    case "V":
                    case "TPEVOLUTION":
                        return "SGV" + strVersao;
                    default:
                        throw new ExpectedException(string.Format(UserMsg.RES_CHK_UNSUPPORTED_PRI_VERSION, (object)strVersao));
                }
            }

            public static string ComputePathPrimaveraApl(string strVersao, string strLinha, bool blnThrowErrorIfNotExist) {
                strVersao = Conv.FStr((object)strVersao);
                strLinha = Conv.FStr((object)strLinha);

                // Only version 100 is accepted, and this check runs before the line is examined.
                if (strVersao != "100") {
                    throw new ExpectedException(string.Format(UserMsg.RES_CHK_UNSUPPORTED_PRI_VERSION, (object)strVersao));
                }

                if (strLinha.Length == 0) {
                    throw new ExpectedException(string.Format(UserMsg.RES_CHK_EMPTY_FIELD, (object)UserMsg.RES_PRI_LINE));
                }

                string strRegKey = ComputeRegKey(strVersao, strLinha);
                // With version 100 and line P the key is SGP100, so the machine-scope variable
                // PERCURSOSGP100 is read and passed through Path.Make.
                string strPath = Path.Make(Environment.GetEnvironmentVariable("PERCURSO" + strRegKey, EnvironmentVariableTarget.Machine));

                // When the variable is empty and the flag is false, the empty path is returned to
                // the caller instead of an error.
                if (strPath.Length == 0) {
                    if (blnThrowErrorIfNotExist) {
                        throw new ExpectedException(string.Format(UserMsg.RES_ENVIRONMENT_VAR_NOT_SET, (object)("PERCURSO" + strRegKey)));
                    }
                }

                return strPath;
            }

            /// <summary>
            /// Reads one configuration value of type T and returns ValorDefault when the runtime
            /// yields null. The empty-field checks below sit outside the try block, so they throw
            /// even when blnIgnoreError is true. Only strModulo may be empty, and whether it is
            /// empty selects the lookup route.
            /// </summary>
            public static T ReturnValueXXX<T>(string strVersao, string strLinha, string strInstancia, string strModulo, string strPropriedade, bool blnIgnoreError, T ValorDefault) {
                strVersao = Conv.FStr((object)strVersao);
                strLinha = Conv.FStr((object)strLinha);
                strInstancia = Conv.FStr((object)strInstancia);
                strModulo = Conv.FStr((object)strModulo);
                strPropriedade = Conv.FStr((object)strPropriedade);

                if (strVersao.Length == 0) {
                    throw new ExpectedException(string.Format(UserMsg.RES_CHK_EMPTY_FIELD, (object)UserMsg.RES_PRI_VERSION));
                }

                if (strLinha.Length == 0) {
                    throw new ExpectedException(string.Format(UserMsg.RES_CHK_EMPTY_FIELD, (object)UserMsg.RES_PRI_LINE));
                }

                if (strInstancia.Length == 0) {
                    throw new ExpectedException(string.Format(UserMsg.RES_CHK_EMPTY_FIELD, (object)UserMsg.RES_INSTANCE_PRI));
                }

                if (strPropriedade.Length == 0) {
                    throw new ExpectedException(string.Format(UserMsg.RES_CHK_EMPTY_FIELD, (object)UserMsg.RES_PROPERTY));
                }

                T retValue = ValorDefault;
                string strPropUpper = strPropriedade.ToUpper();

                T result;
                try {
                    // Passing true makes a missing environment variable throw here, and the catch
                    // turns that into ValorDefault when errors are ignored.
                    string strPathApl = ComputePathPrimaveraApl(strVersao, strLinha, true);

                    if (strVersao == "100" && strModulo == "ADM") {
                        // The property test is case-insensitive because both sides are
                        // upper-cased. The path is returned without loading any configuration, and
                        // the (T)(object) cast throws if T is not string, which the catch then
                        // handles.
                        if (strPropUpper == "PERCURSOAPL" || strPropUpper == "ApplicationPath".ToUpper()) {
                            return (T)(object)strPathApl;
                        }
                    }

                    string strAssembly = "Primavera.Platform.Runtime";
                    string strClassName = "Primavera.Platform.Runtime.RuntimeConfiguration";
                    dynamic objRuntimeConfig = PRImotor.CreateObjInstance(strAssembly, strClassName, strPathApl, false, false);
                    Type objType = objRuntimeConfig.GetType();
                    System.Reflection.MethodInfo objMethod;
                    System.Reflection.PropertyInfo objProperty;
                    object[] arrArgs;
                    object objValue = null;

                    // Methods are found by name with FirstOrDefault, so when there are overloads
                    // the first one returned by GetMethods is used. The folder is assigned before
                    // the load getter runs. Each missing member raises an ExpectedException, which
                    // the catch block also handles.
                    objMethod = objType.GetMethods().FirstOrDefault(x => x.Name == "set_ConfigurationFolder");

                    if (objMethod == null) {
                        throw new ExpectedException(string.Format(UserMsg.RES_CHK_METH_NOT_EXISTS, (object)objType.Name, (object)"set_ConfigurationFolder"));
                    }

                    arrArgs = new object[1] {
                        (object)strPathApl
                    };
                    objMethod.Invoke(objRuntimeConfig, arrArgs);

                    objMethod = objType.GetMethods().FirstOrDefault(x => x.Name == "get_LoadConfiguration");

                    if (objMethod == null) {
                        throw new ExpectedException(string.Format(UserMsg.RES_CHK_METH_NOT_EXISTS, (object)objType.Name, (object)"get_LoadConfiguration"));
                    }

                    arrArgs = new object[0];
                    // The getter is invoked only for its effect; its return value is discarded.
                    objMethod.Invoke(objRuntimeConfig, arrArgs);

                    if (strModulo.Length == 0) {
                        objValue = null;
                        // For an empty module, the line string is converted to a short and must
                        // come out as 0, 1 or 3; otherwise Convert_EnumPlatformType throws.
                        dynamic objPlatformType = Convert_EnumPlatformType(Conv.FSho((object)strLinha), strPathApl);

                        if (objPlatformType != null) {
                            objMethod = objType.GetMethods().FirstOrDefault(x => x.Name == "Platform");

                            if (objMethod == null) {
                                throw new ExpectedException(string.Format(UserMsg.RES_CHK_METH_NOT_EXISTS, (object)objType.Name, (object)"Platform"));
                            }

                            arrArgs = new object[1] {
                                objPlatformType
                            };
                            dynamic objPlatform = objMethod.Invoke(objRuntimeConfig, arrArgs);

                            if (objPlatform != null) {
                                dynamic objInstance = objPlatform.Instance(strInstancia);

                                if (objInstance != null) {
                                    objType = objInstance.GetType();
                                    // GetProperty uses strPropriedade as given, not upper-cased,
                                    // so its case must match the property name. A missing instance
                                    // or property leaves objValue null, and the default is
                                    // returned.
                                    objProperty = objType.GetProperty(strPropriedade);

                                    if (objProperty != null) {
                                        objValue = objProperty.GetValue(objInstance);
                                    }
                                }
                            }
                        }
                    } else {
                        objMethod = objType.GetMethods().FirstOrDefault(x => x.Name == "ReturnValue");

                        if (objMethod == null) {
                            throw new ExpectedException(string.Format(UserMsg.RES_CHK_METH_NOT_EXISTS, (object)objType.Name, (object)"ReturnValue"));
                        }

                        // For this to succeed, ReturnValue must be a generic method definition
                        // with one type parameter. It is closed over T and called with the default
                        // as its fallback argument.
                        objMethod = objMethod.MakeGenericMethod(typeof(T));

                        arrArgs = new object[4] {
                            (object)strInstancia,
                            (object)strModulo,
                            (object)strPropriedade,
                            (object)ValorDefault
                        };
                        objValue = objMethod.Invoke(objRuntimeConfig, arrArgs);
                    }

                    if (objValue != null) {
                        // This is a direct cast: for a value type T the boxed value must be
                        // exactly T, or an InvalidCastException is raised and routed through the
                        // catch.
                        retValue = (T)objValue;
                    } else {
                        retValue = ValorDefault;
                    }
                } catch (Exception ex) {
                    // Any exception from the try block, including path resolution and reflection
                    // failures, yields ValorDefault when blnIgnoreError is set; otherwise it is
                    // rethrown.
                    if (blnIgnoreError) {
                        return ValorDefault;
                    }
                    throw ex;
                }

                result = retValue;
                return result;
            }
        }
    }
}
