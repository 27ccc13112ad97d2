/*
 * Wraps an engine object so that short status codes can be turned into enum values, and so that
 * production orders can be checked for and loaded by code or by numeric id. The enum values are
 * created by reflection from an assembly whose name joins a fixed prefix with the engine's
 * version. Each operation is a static method that takes the engine explicitly, plus an instance
 * overload that passes the engine stored by the constructor. ReadID finds the order code with a
 * query and then calls ReadUQ, so both reads end in the same edit call on the engine.
 */
using Microsoft.CSharp;
using SOLRITO.Utils;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersGPR
    {
        public partial class GprCriacaoExercicios
        {
        }

        public partial class GprOrdensFabrico
        {
            /// <summary>
            /// Engine set by the constructor; every instance overload forwards it unchanged to the
            /// matching static method.
            /// </summary>
            private PRImotor EngineERP;

            public GprOrdensFabrico(PRImotor Engine)
            {
                EngineERP = Engine;
            }

            /// <summary>
            /// Builds the assembly name by appending the engine's version to the prefix, the same
            /// string the enum converters build inline.
            /// </summary>
            static string DLL_NAME(PRImotor EngineERP)
            {
                return "GprBE" + EngineERP.ERP_VERSION;
            }

            static string CLASS_BEO()
            {
                return "GprBEOrdemFabrico";
            }

            // --------------------------------------------------------------
            // Funções: Funcionalidades, Gestao e Processos, Gestao Industrial, Referenciais,
            //                           Planeamento de Recursos, Ordens de Fabrico.
            // --------------------------------------------------------------

            public static object Convert_EnumGPREstadoOF(PRImotor EngineERP, short intEstadoOF)
            {
                object objEnum = null;

                // Codes 1 to 5 map to order states by enum member name; any other value, including
                // 0 or a negative, throws ExpectedException naming the enum and the rejected code.
                // For example, 3 yields the EmCurso member.
                switch (intEstadoOF)
                {
                    case 1:
                        objEnum = Reflection.CreateEnumInstance("GprBE" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "EnumGPREstadoOF", "Simulada", false);
                        break;
                    case 2:
                        objEnum = Reflection.CreateEnumInstance("GprBE" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "EnumGPREstadoOF", "PorIniciar", false);
                        break;
                    case 3:
                        objEnum = Reflection.CreateEnumInstance("GprBE" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "EnumGPREstadoOF", "EmCurso", false);
                        break;
                    case 4:
                        objEnum = Reflection.CreateEnumInstance("GprBE" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "EnumGPREstadoOF", "Suspensa", false);
                        break;
                    case 5:
                        objEnum = Reflection.CreateEnumInstance("GprBE" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "EnumGPREstadoOF", "Terminada", false);
                        break;

                    default:
                        throw new ExpectedException(string.Format(UserMsg.RES_CHK_INVALID_CODE_WITHIN, "EnumGPREstadoOF", intEstadoOF));
                }

                return objEnum;
            }

            public static object Convert_EnumGPREstadoOFOper(PRImotor EngineERP, short intEstadoOfOper)
            {
                object objEnum = null;

                // Operation states use codes 7, 8 and 9 rather than starting at 1, so 8 yields
                // EmCurso of EnumGPREstadoOFOperacao, while 1 falls to the default branch and
                // throws.
                switch (intEstadoOfOper)
                {
                    case 7:
                        objEnum = Reflection.CreateEnumInstance("GprBE" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "EnumGPREstadoOFOperacao", "PorIniciar", false);
                        break;
                    case 8:
                        objEnum = Reflection.CreateEnumInstance("GprBE" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "EnumGPREstadoOFOperacao", "EmCurso", false);
                        break;
                    case 9:
                        objEnum = Reflection.CreateEnumInstance("GprBE" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "EnumGPREstadoOFOperacao", "Terminada", false);
                        break;

                    default:
                        throw new ExpectedException(string.Format(UserMsg.RES_CHK_INVALID_CODE_WITHIN, "EnumGPREstadoOFOperacao", intEstadoOfOper));
                }

                return objEnum;
            }

            // --------------------------------------------------------------
            // MÉTODOS READ/WRITE

            public static bool ExistsUQ(PRImotor EngineERP, string strOF)
            {
                string strSQL = "SELECT IdOrdemFabrico FROM GPR_OrdemFabrico WHERE (OrdemFabrico=@1@)";
                // Sql.FormatSql substitutes the order code for the @1@ placeholder, so the value
                // is not concatenated into the query by hand.
                strSQL = Sql.FormatSql(strSQL, true, "@", true, strOF);

                // True as soon as at least one row matches, so a code stored more than once still
                // counts as a single existing order.
                return EngineERP.ExecuteQueryReturnDT(strSQL).Rows.Count > 0;
            }

            public bool ExistsUQ(string strOF)
            {
                return ExistsUQ(EngineERP, strOF);
            }

            public static bool ExistsID(PRImotor EngineERP, string strID)
            {
                string strSQL = "SELECT OrdemFabrico FROM GPR_OrdemFabrico WHERE (IdOrdemFabrico=@1@) ";
                strSQL = Sql.FormatSql(strSQL, true, "@", true, strID);

                return EngineERP.ExecuteQueryReturnDT(strSQL).Rows.Count > 0;
            }

            public bool ExistsID(string strID)
            {
                return ExistsID(EngineERP, strID);
            }

            public static dynamic ReadUQ(PRImotor EngineERP, string strOF)
            {
                // Loads the order through the engine's business layer by its code; the result is
                // dynamic, so member access on it is resolved only at run time.
                return EngineERP.BSO.Producao.OrdensFabrico.Edita(strOF);
            }

            public dynamic ReadUQ(string strOF)
            {
                return ReadUQ(EngineERP, strOF);
            }

            public static dynamic ReadID(PRImotor EngineERP, int intOF)
            {
                string strSQL = "SELECT OrdemFabrico FROM GPR_OrdemFabrico WHERE (IdOrdemFabrico=@1@) ";
                strSQL = Sql.FormatSql(strSQL, true, "@", true, intOF);
                // If no order has this id, the row collection is empty and Rows[0] throws before
                // ReadUQ is reached, so callers may want to check existence first.
                string strOF = Conv.FStr(EngineERP.ExecuteQueryReturnDT(strSQL).Rows[0]["OrdemFabrico"]);

                // The id only serves to look up the code, so every read ends up going through the
                // code path in ReadUQ.
                return ReadUQ(EngineERP, strOF);
            }

            public dynamic ReadID(int intOF)
            {
                return ReadID(EngineERP, intOF);
            }
        }
    }
}
