/*
 * Reads data about ERP entities, each identified by a type code and an entity code. For a type,
 * TiposEntidades.GetTblWhere supplies the table, a key condition and an optional extra filter. The
 * entity code is put into that text through Sql.FormatSql at the "@" marker, and the query runs
 * through PRImotor. Each lookup has a static form that takes the engine and an instance form that
 * uses the engine given to the constructor. Failures are rethrown as an Exception with an English
 * message that holds the original error as its inner exception.
 */
using System;
using System.Data;

namespace SOLRITO.Utils.PRI
{
    public class Entidades
    {
        /// <summary>
        /// Engine used by every instance overload; it is set only in the constructor.
        /// </summary>
        private PRImotor EngineERP;

        public Entidades(PRImotor Engine)
        {
            EngineERP = Engine;
        }
        /// <summary>
        /// Returns one column (strAtributo) of the entity's row by handing the table, column and
        /// finished condition to ExecuteQueryReturnScalar. A null result means no row matched, and
        /// the method throws instead of returning null.
        /// </summary>
        public static object GetFieldValue(PRImotor EngineERP, string strTipoEntidade, string strEntidade, string strAtributo)
        {
            try
            {
                string strTabela;
                string strWhere;
                string strOut;
                object objEntidade;

                // The readable type name is used only in the not-found message.
                string strTipoNome = TiposEntidades.Type2Name(strTipoEntidade);

                // Ref arguments must be assigned before the call, so the three outputs start as
                // empty strings.
                strTabela = "";
                strWhere = "";
                strOut = "";

                TiposEntidades.GetTblWhere(strTipoEntidade, ref strTabela, ref strWhere, ref strOut);
                // Only the key condition gets the entity code substituted; the extra filter is
                // added afterwards as it stands.
                strOut = Sql.FormatSql(strOut, true, "@", false, strEntidade);

                objEntidade = null;
                if (strWhere.Length > 0)
                {
                    // The filter text is joined straight onto the condition, with no separator
                    // added here.
                    strOut += strWhere;
                    objEntidade = EngineERP.ExecuteQueryReturnScalar(strTabela, strAtributo, strOut, false);
                }
                else
                    objEntidade = EngineERP.ExecuteQueryReturnScalar(strTabela, strAtributo, strOut, false);

                // A missing entity throws inside the try, so the caller sees the not-found message
                // as the inner exception of "Error getting Entity Field.".
                if (objEntidade == null)
                {
                    throw new Exception(string.Format("{0} não existe: [{1}].", strTipoNome, strEntidade));
                }

                return objEntidade;
            }
            catch(Exception exc)
            {
                throw new Exception("Error getting Entity Field.", exc);
            }
        }

        /// <summary>
        /// Instance form of GetFieldValue, which passes the stored engine to the static method; the
        /// other instance overloads below work the same way.
        /// </summary>
        public object GetFieldValue(string strTipoEntidade, string strEntidade, string strAtributo)
        {
            return GetFieldValue(EngineERP, strTipoEntidade, strEntidade, strAtributo);
        }

        /// <summary>
        /// Builds a full SELECT TOP 1 * statement and substitutes the entity code into the whole
        /// statement. The result is true when at least one row comes back. Unlike the other
        /// lookups, a missing entity gives false, not an exception.
        /// </summary>
        public static bool Exists(PRImotor EngineERP, string strTipoEntidade, string strEntidade)
        {
            try
            {
                string strTabela;
                string strWhere;
                string strOut;
                string strSQL;

                strTabela = "";
                strWhere = "";
                strOut = "";

                TiposEntidades.GetTblWhere(strTipoEntidade, ref strTabela, ref strWhere, ref strOut);

                if (strWhere.Length > 0)
                {
                    // When a filter exists, it is joined to the key condition with AND.
                    strSQL = string.Format("SELECT TOP 1 * FROM {0} WHERE {1} AND {2}", strTabela, strOut, strWhere);
                }
                else
                {
                    strSQL = string.Format("SELECT TOP 1 * FROM {0} WHERE {1}", strTabela, strOut);
                }

                strSQL = Sql.FormatSql(strSQL, true, "@", false, strEntidade);

                DataTable dtbEntidades = EngineERP.ExecuteQueryReturnDT(strSQL);

                return (dtbEntidades.Rows.Count > 0);
            }
            catch(Exception exc)
            {
                throw new Exception("Error checking Entity existence.", exc);
            }
        }

        public bool Exists(string strTipoEntidade, string strEntidade)
        {
            return Exists(EngineERP, strTipoEntidade, strEntidade);
        }

        /// <summary>
        /// Reads the "Nome" column through GetFieldValue. Every type code, listed or not, takes
        /// this same path, so an unknown entity throws instead of returning an empty name.
        /// </summary>
        public static string GetName(PRImotor EngineERP, string strTipoEntidade, string strEntidade)
        {
            try
            {
                switch(strTipoEntidade)
                {
                    case "B":
                    case "J":
                    case "N":
                        {
                            return GetFieldValue(EngineERP, strTipoEntidade, strEntidade,"Nome").ToString();
                        }
                    default:
                        {
                            return GetFieldValue(EngineERP, strTipoEntidade, strEntidade,"Nome").ToString();
                        }
                }

            }
            catch(Exception exc)
            {
                throw new Exception("Error getting Entity name.", exc);
            }
        }

        public string GetName(string strTipoEntidade, string strEntidade)
        {
            return GetName(EngineERP, strTipoEntidade, strEntidade);
        }

        /// <summary>
        /// Returns how many copies of a document to print for an entity. Only the twelve listed
        /// type codes are looked up in the NumViasDoc column; any other code returns 1 without
        /// running a query.
        /// </summary>
        public static int GetNumDocPrints(PRImotor EngineERP,string strTipoEntidade, string strEntidade)
        {
            try
            {
                string strAtributoNumVias;

                switch(strTipoEntidade)
                {
                    case "C":
                    case "F":
                    case "S":
                    case "R":
                    case "T":
                    case "E":
                    case "I":
                    case "O":
                    case "G":
                    case "L":
                    case "A":
                    case "D":
                        {
                            strAtributoNumVias = "NumViasDoc"; break ;
                        }
                    default:
                        {
                            return 1;
                        }
                }

                string strEntidadeDesc;
                string strTabela;
                string strWhere;
                string strOut;
                string strSQL;

                strEntidadeDesc = TiposEntidades.Type2Name(strTipoEntidade);
                strTabela = "";
                strWhere = "";
                strOut = "";

                TiposEntidades.GetTblWhere(strTipoEntidade, ref strTabela, ref strWhere, ref strOut);

                // The filter is appended after a single space.
                if (strWhere.Length > 0)
                {
                    strSQL = string.Format("SELECT TOP 1 {0} FROM {1} WHERE {2} {3}", strAtributoNumVias, strTabela, strOut, strWhere);
                }
                else
                {
                    strSQL = string.Format("SELECT TOP 1 {0} FROM {1} WHERE {2}", strAtributoNumVias, strTabela, strOut);
                }

                strSQL = Sql.FormatSql(strSQL, true, "@", false, strEntidade);

                // The scalar goes through Conv.FInt before the zero check, so a zero value is
                // treated the same as a missing row. For example, a stored NumViasDoc of 0 raises
                // the not-found error rather than returning 0.
                int numVias = Conv.FInt(EngineERP.ExecuteQueryReturnScalar(strSQL,true));

                if(numVias == 0)
                {
                    throw new Exception(string.Format("{0} não existe: [{1}].", strEntidadeDesc, strEntidade));
                }

                return numVias ;
            }
            catch(Exception exc)
            {
                throw new Exception("Error on getting Number of Doc Prints.", exc);
            }
        }

        public int GetNumDocPrints(string strTipoEntidade, string strEntidade)
        {
            return GetNumDocPrints(EngineERP, strTipoEntidade, strEntidade);
        }

        /// <summary>
        /// Returns the ModoPag column for the same twelve type codes. Any other code returns an
        /// empty string without querying.
        /// </summary>
        public static string GetPayMode(PRImotor EngineERP, string strTipoEntidade, string strEntidade)
        {
            try
            {
                string strAtributoModoPag;

                switch(strTipoEntidade)
                {
                    case "C":
                    case "F":
                    case "S":
                    case "R":
                    case "T":
                    case "E":
                    case "I":
                    case "O":
                    case "G":
                    case "L":
                    case "A":
                    case "D":
                        {
                            strAtributoModoPag = "ModoPag"; break ;
                        }
                    default:
                        {
                            return "";
                        }
                }

                string strEntidadeDesc;
                string strTabela;
                string strWhere;
                string strOut;
                string strSQL;

                strEntidadeDesc = TiposEntidades.Type2Name(strTipoEntidade);
                strTabela = "";
                strWhere = "";
                strOut = "";

                TiposEntidades.GetTblWhere(strTipoEntidade, ref strTabela, ref strWhere, ref strOut);

                if (strWhere.Length > 0)
                {
                    // Here the filter is appended directly after the key condition.
                    strSQL = string.Format("SELECT TOP 1 {0} FROM {1} WHERE {2}{3}", strAtributoModoPag, strTabela, strOut, strWhere);
                }
                else
                {
                    strSQL = string.Format("SELECT TOP 1 {0} FROM {1} WHERE {2}", strAtributoModoPag, strTabela, strOut);
                }

                strSQL = Sql.FormatSql(strSQL, true, "@", false, strEntidade);

                string strModoPag = "";

                // Passing false keeps the same scalar call as in GetFieldValue; a null result is
                // taken to mean that no row matched.
                object objModoPag = EngineERP.ExecuteQueryReturnScalar(strSQL, false);

                // Only a null result counts as not found. Any non-null value, even an empty one,
                // is passed through Conv.FStr and returned.
                if (objModoPag == null)
                {
                    throw new Exception(string.Format("{0} não existe: [{1}].", strEntidadeDesc, strEntidade));
                }
                strModoPag = Conv.FStr(objModoPag);

                return strModoPag;
            }
            catch(Exception exc)
            {
                // The not-found exception raised above becomes the inner exception of this
                // wrapper.
                throw new Exception("Error getting Entity PayMode.", exc);
            }

        }

        public string GetPayMode(string strTipoEntidade, string strEntidade)
        {
            return GetPayMode(EngineERP, strTipoEntidade, strEntidade);
        }
    }
}
