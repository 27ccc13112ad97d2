/*
 * Static helpers that connect the host code to an ERP engine. They hold constants for platform
 * kinds, record states and module abbreviations, and map level codes and locale identifiers to
 * short codes. They also split login parameters and a semicolon-separated connection string into
 * separate strings, copy a late-bound list object into a DataTable, and turn a numeric record
 * state into an enum value loaded by reflection. The methods share no state and each works only on
 * its arguments.
 */
using System;

namespace SOLRITO.Utils.PRI
{
    public class PltEmulate
    {
        #region PUBLIC CONSTS

        public enum EnumTipoPlataforma : short
        {
            /// <summary>
            /// tpEmpresarial and tpPublica share the value 0, so they compare equal.
            /// </summary>
            tpEmpresarial = 0,
            tpPublica = 0,
            tpProfissional = 1,
            tpFirst = 2,
            tpEvolution = 3,
        }

        /// <summary>
        /// Numeric record-state codes; Convert_EnumEstadoRegisto maps each of them to a member name
        /// of the engine's EnumEstadoRegisto.
        /// </summary>
        public const int EUM_ESTADO_REGISTO_SEM_ALTERACAO = 0;
        public const int EUM_ESTADO_REGISTO_ALTERADO = 1;
        public const int EUM_ESTADO_REGISTO_REMOVIDO = 2;
        public const int EUM_ESTADO_REGISTO_INSERIDO = 3;

        public const string cABRV_APL = "ERP";
        public const string cABRV_CBL = "CBL";
        public const string cABRV_EAP = "EAP";
        public const string cABRV_GAB = "GAB";
        public const string cABRV_GCP = "GCP";
        public const string cABRV_GPR = "GPR";
        public const string cABRV_IMO = "IMO";
        public const string cABRV_RHP = "RHP";
        public const string OPER_DINAMICAS_DESC_NOVO = "Criar";
        public const string OPER_DINAMICAS_DESC_MODIFICAR = "Modificar";
        public const string OPER_DINAMICAS_DESC_VISUALIZAR = "Visualizar";
        public const string OPER_DINAMICAS_DESC_ANULAR = "Anular";
        #endregion


        /// <summary>
        /// Maps "0" to "3" to two-letter level abbreviations and passes "AP" through unchanged; any
        /// other value, null included, ends in the ExpectedException below.
        /// </summary>
        public static string LevelDesc(string strLevel)
        {
            switch (strLevel)
            {
                case "0": return "LE";
                case "1": return "LP";
                case "2": return "LS";
                case "3": return "LV";

                #region (specific business)
                case "AP": return "AP";
                    #endregion

            }

            throw new ExpectedException(string.Concat("PRI Platform Level Unknown: [", strLevel, "]."));
        }

        /// <summary>
        /// Process the info concerning ERP login parameters
        /// </summary>
        public static void ParseStartErpParams(ref BaseFields keys,
                                                    ref string strInstancia,
                                                    ref string strEmpresa,
                                                    ref string strUtilizador,
                                                    ref string strPassword,
                                                    ref string strLinhaPRI,
                                                    ref string strPosto,
                                                    bool blnExigirPosto = false)
        {
            // Rejects a missing or empty collection before any ref argument is touched, so the
            // caller's variables keep their earlier values.
            if (keys == null ||
                keys.Count == 0)
            {
                throw new ArgumentException("Object not supplied: [ERP start params].");
            }


            // Reset every output so a key absent from this collection ends as an empty string
            // rather than keeping a value from an earlier call.
            strInstancia = "";
            strEmpresa = "";
            strUtilizador = "";
            strPassword = "";
            strPosto = "";
            strLinhaPRI = "";

            foreach (BaseField field in keys)
            {
                string name = field.Name;
                // Convert.ToString turns a null value into an empty string, so a key with a null
                // value counts as not supplied.
                string value = Convert.ToString(field.Value);

                // Matching ignores case and accepts a short or long name per output, e.g. "emp" or
                // "E" both set the company; unknown names are ignored, and if a key repeats the
                // last occurrence wins.
                switch (name.ToUpper())
                {
                    case "I":
                    case "INST":
                        {
                            strInstancia = value;

                            break;
                        }

                    case "E":
                    case "EMP":
                        {
                            strEmpresa = value;

                            break;
                        }

                    case "P":
                    case "POSTO":
                        {
                            strPosto = value;

                            break;
                        }

                    case "U":
                    case "USER":
                        {
                            strUtilizador = value;

                            break;
                        }

                    case "W":
                    case "PWD":
                        {
                            strPassword = value;

                            break;
                        }

                    case "L":
                    case "LEVEL":
                        {
                            strLinhaPRI = value;

                            break;
                        }

                    default:
                        break;
                }
            }

            // Only the instance has a default. Company, user and level are checked in that order
            // and the first missing one throws. The password may stay empty.
            if (strInstancia.Length == 0)
            {
                strInstancia = "Default";
            }

            if (strEmpresa.Length == 0)
            {
                throw new ArgumentException("ERP Company was not supplied.");
            }

            if (strUtilizador.Length == 0)
            {
                throw new ArgumentException("ERP Username was not supplied.");
            }

            if (strLinhaPRI.Length == 0)
            {
                throw new ArgumentException("ERP Level was not supplied.");
            }

            if (strPosto.Length == 0)
            {
                // The work post is mandatory only when the caller asks for it.
                if (blnExigirPosto)
                    throw new ArgumentException("ERP WorkPost was not supplied.");
            }
        }

        public static void GetDBparams(string strConnstr,
                                               ref string strDbServer,
                                               ref string strDbUsername,
                                               ref string strDbPassword,
                                               ref string strDbName)
        {
            // Reads the parts by position, not by key: part 0 is the server, 1 the user, 2 the
            // password and 3 the database, each written as key=value; fewer than four parts, or a
            // part with no '=', raises an index error.
            string[] d1 = strConnstr.Split(new char[] { ';' });
            string[] d2;
            string s;

            s = d1[0];
            d2 = s.Split(new char[] { '=' });
            // d2[1] keeps only the text between the first and second '=', so these values cannot
            // contain '='.
            strDbServer = d2[1];


            s = d1[1];
            d2 = s.Split(new char[] { '=' });
            strDbUsername = d2[1];


            s = d1[2];
            // The password is cut after the first '=' instead of being split, so a password that
            // itself contains '=' is kept whole.
            int i = Strs.IndexOf(s, "=", 0);

            strDbPassword = Strs.SubString(s, i + 1, s.Length);


            s = d1[3];
            d2 = s.Split(new char[] { '=' });
            // The database name gets a "PRI" prefix, e.g. "Database=DEMO" yields "PRIDEMO".
            strDbName = "PRI" + d2[1];
        }


        /// <summary>
        /// Maps locale identifiers to two-letter language codes: 2057 and 1033 give "EN", 1046 and
        /// 2070 give "PT". Zero and every unlisted identifier fall back to "PT".
        /// </summary>
        public static string GetLanguageCode(int intLangID)
        {
            switch (intLangID)
            {
                case 0: return "PT";

                //EN
                case 2057: return "EN";
                case 1033: return "EN";

                //PT
                case 1046: return "PT";
                case 2070: return "PT";

                //ES
                case 3082: return "ES";

                //FR
                case 1036: return "FR";

                default:   return "PT";
            }
        }

        /// <summary>
        /// Copies a late-bound list into a DataTable named "Lines" in two passes: first one column
        /// per list column, then one row per record. A null list yields that table with no columns
        /// or rows.
        /// </summary>
        public static System.Data.DataTable DTFromStdBeLista(Object objList)
        {
            System.Data.DataRow dr;
            System.Data.DataTable rst = null;
            int Count;
            int i;
            int j;

            string colName;
            Object objValue;
            Type Tipo;

            try
            {
                dynamic dLista = objList;
                rst = new System.Data.DataTable("Lines");

                if (dLista != null)
                {
                    // NumColunas() - 1 is the last column index, which is why both loops use <=.
                    Count = (int)Conv.FInt(dLista.NumColunas() - 1);

                    for (i = 0; i <= Count; i++)
                    {
                        colName = dLista.Nome((short)i).ToString();
                        objValue = null;
                        j = 0;

                        // Info fills objValue by reference, and that value is handed to
                        // Conv.ADODBType2Type to choose the column's .NET type.
                        dLista.Info(i, ref objValue, ref j);

                        Tipo = Conv.ADODBType2Type((dynamic)objValue);
                        rst.Columns.Add(colName, Tipo);
                    }

                    // Reads from the list's current position without rewinding it, so after the
                    // call the list sits at its end.
                    while (!Conv.FBool(dLista.NoFim()))
                    {
                        dr = rst.Rows.Add();

                        for (i = 0; i <= Count; i++)
                        {
                            objValue = dLista.Valor(i); // Valor default

                            Tipo = rst.Columns[i].DataType;
                            // Each value is converted to its column's type before assignment so
                            // the DataRow accepts it.
                            objValue = Conv.FGeneric(objValue, Tipo);

                            dr[i] = objValue;
                        }

                        // Advancing here is what lets NoFim eventually report the end; without it
                        // the loop never finishes.
                        dLista.Seguinte();
                    }
                }

                return rst;

            }
            catch (Exception ex)
            {
                // Any failure, from the dynamic calls or from conversion, is wrapped with the
                // original as inner exception.
                throw new Exception("Error converting rs to DataTable.", ex);
            }
            finally
            {
                dr = null;
                objList = null;
            }
        }

        /// <summary>
        /// Loads EnumEstadoRegisto by reflection from an assembly named "StdBE" plus the engine's
        /// ERP_VERSION under its application path, then picks the member matching the code: 0
        /// erSemAlteracao, 1 erAlterado, 2 erRemovido, 3 erInserido.
        /// </summary>
        public static object Convert_EnumEstadoRegisto(PRImotor EngineERP, short intTipoAlteracao)
        {
            if (intTipoAlteracao == EUM_ESTADO_REGISTO_SEM_ALTERACAO)
            {
                return Reflection.CreateEnumInstance("StdBE" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "EnumEstadoRegisto", "erSemAlteracao", false);
            }
            else if (intTipoAlteracao == EUM_ESTADO_REGISTO_ALTERADO)
            {
                return Reflection.CreateEnumInstance("StdBE" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "EnumEstadoRegisto", "erAlterado", false);
            }
            else if (intTipoAlteracao == EUM_ESTADO_REGISTO_REMOVIDO)
            {
                return Reflection.CreateEnumInstance("StdBE" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "EnumEstadoRegisto", "erRemovido", false);
            }
            else if (intTipoAlteracao == EUM_ESTADO_REGISTO_INSERIDO)
            {
                return Reflection.CreateEnumInstance("StdBE" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "EnumEstadoRegisto", "erInserido", false);
            }
            else
            {
                // Codes outside 0 to 3 are rejected with a message that names the enum and the bad
                // code.
                throw new ExpectedException(string.Format(UserMsg.RES_CHK_INVALID_CODE_WITHIN, "EnumEstadoRegisto", intTipoAlteracao));
            }
        }

    }
}
