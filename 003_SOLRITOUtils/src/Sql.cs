#pragma warning disable 0168
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

namespace SOLRITO.Utils
{
    public class Sql
    {
        /// <summary>
        /// Representa os métodos de conexões.
        /// </summary>
        public enum eDbConnectionType
        {
            /// <summary>
            /// Retorna uma connection string de Access
            /// </summary>
            Access = 1,
            /// <summary>
            /// Retorna uma connection string DSN
            /// </summary>
            DSN = 2,
            /// <summary>
            /// Retorna uma connection string Trusted SqlServer
            /// </summary>
            Trusted = 3,
            /// <summary>
            /// Retorna uma connection string SqlServer
            /// </summary>
            SqlServer = 4,
            /// <summary>
            /// Retorna uma connection string SqlServer usando construtor da classe
            /// </summary>
            SqlServer_By_SqlClient = 5,
            /// <summary>
            /// Retorna uma connection string DSN MySQL
            /// </summary>
            MySQL = 6,
            /// <summary>
            /// Retorna uma connection string ODBC SqlServer
            /// </summary>
            DbConnectionODBC = 7,
        }

        /// <summary>
        /// Values are inserted as given. Access uses strServername as the data source and ignores
        /// strDbName, and DSN also ignores strDbName.
        /// </summary>
        public static string BuildConnStr(Sql.eDbConnectionType eConnType, string strServername, string strDbName, string strUsername, string strPassword)
        {
            switch (eConnType)
            {
                case Sql.eDbConnectionType.Access:
                    return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};User ID={1};Password={2}", strServername, strUsername, strPassword);
                case Sql.eDbConnectionType.DSN:
                    return string.Format("DSN={0};UID={1};PWD={2};", strServername, strUsername, strPassword);
                case Sql.eDbConnectionType.Trusted:
                    return string.Format("Provider=SQLOLEDB.1;OLE DB Services=0;Persist Security Info=False;Data Source={0};Initial Catalog={1};User ID={2};Password={3}", strServername, strDbName, strUsername, strPassword);
                case Sql.eDbConnectionType.SqlServer:
                    return string.Format("Provider=SQLOledb;Data Source={0};Initial Catalog={1};User ID={2};Password={3}", strServername, strDbName, strUsername, strPassword);
                case Sql.eDbConnectionType.SqlServer_By_SqlClient:
                    return string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3}", strServername, strDbName, strUsername, strPassword);
                case Sql.eDbConnectionType.MySQL:
                    // Doubled braces make string.Format emit literal braces around the driver
                    // name.
                    return string.Format("DRIVER={{MySQL ODBC 3.51 Driver}};SERVER={0};DATABASE={1};USER={2};PASSWORD={3};OPTION=3;", strServername, strDbName, strUsername, strPassword);
                case Sql.eDbConnectionType.DbConnectionODBC:
                    return string.Format("DRIVER={{SQL Server}};SERVER={0};DATABASE={1};UID={2};PWD={3};", strServername, strDbName, strUsername, strPassword);
                // An unlisted enum value gives an empty string rather than an exception.
                default:
                    return "";
            }
        }

        public static string FormatSql(string strSQL, bool blnEncodeStr, string strEscapeChar, bool blnDateTime, params object[] Params)
        {
            for (int i = Params.GetUpperBound(0); i >= 0; i--) //Para trás para que comece pelo máximo e prossiga para não dar sobreposição
            {
                string strEscaped = strEscapeChar + (i + 1) + strEscapeChar;

                string strEscapedVal = FormatFieldToSql(Params[i], blnEncodeStr, blnDateTime, false);

                strSQL = strSQL.Replace(strEscaped, strEscapedVal);
            }

            return strSQL;
        }

        /// <summary>
        /// Same as FormatSql, except that string values get the N prefix, so "a'b" becomes N'a''b'.
        /// </summary>
        public static string FormatNSql(string strSQL, bool blnEncodeStr, string strEscapeChar, bool blnDateTime, params object[] Params)
        {
            for (int i = Params.GetUpperBound(0); i >= 0; i--) //Para trás para que comece pelo máximo e prossiga para não dar sobreposição
            {
                string strEscaped = strEscapeChar + (i + 1) + strEscapeChar;

                string strEscapedVal = FormatFieldToSql(Params[i], blnEncodeStr, blnDateTime, true);

                strSQL = strSQL.Replace(strEscaped, strEscapedVal);
            }

            return strSQL;
        }

        /// <summary>
        /// Picks the literal by the value's full type name. Null and DBNull give NULL. Nullable
        /// values arrive boxed as their underlying type, and any unlisted type, such as UInt32,
        /// throws ArgumentException.
        /// </summary>
        public static string FormatFieldToSql(object Value, bool blnEncodeStr, bool blnDateTime = false, bool blnUniCode = false)
        {
            if (Value == null)
                return "NULL";

            string _strNSqlFlag = "";

            DateTime datetmp;
            string strDateTime;
            if (blnUniCode)
                _strNSqlFlag = "N";

            switch (Value.GetType().ToString())
            {
                case "System.Guid":
                    // An empty Guid is written as NULL, not as a quoted zero Guid.
                    if (Value.Equals(Guid.Empty))
                        return "NULL";
                    return string.Format("'{0}'", Value);
                case "System.Decimal":
                case "System.Int64":
                case "System.Int32":
                case "System.Int16":
                case "System.Byte":
                    // Invariant culture keeps the decimal point a dot, so 1.5m gives 1.5 under any
                    // locale.
                    return Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture);
                case "System.String":
                case "System.Char":
                    string str = Convert.ToString(Value);

                    // Encoding wraps the value in quotes and doubles any quote inside it. Without
                    // encoding, the raw text is returned with the N prefix still added when
                    // blnUniCode is set.
                    if (blnEncodeStr)
                        return _strNSqlFlag + string.Format("'{0}'", str.Replace("'", "''"));
                    else
                        return _strNSqlFlag + str;
                case "System.DateTime":

                    datetmp = (DateTime)Convert.ToDateTime(Value);

                    // Day-month-year order matches CONVERT style 105. Fields other than the
                    // milliseconds are not zero-padded, so day 5 of month 3 gives 5-3-yyyy, and
                    // 9 seconds gives :9.
                    if (blnDateTime)
                        strDateTime = string.Format("{0}-{1}-{2} {3}:{4}:{5}.{6:000}", datetmp.Day, datetmp.Month, datetmp.Year, datetmp.Hour, datetmp.Minute, datetmp.Second, datetmp.Millisecond);
                    else
                        strDateTime = string.Format("{0}-{1}-{2}", datetmp.Day, datetmp.Month, datetmp.Year);

                    // For 5 March 2024 at 14:07:09.045 with blnDateTime set, this yields
                    // CONVERT(DATETIME,'5-3-2024 14:7:9.045',105).
                    return string.Format("CONVERT(DATETIME,'{0}',105)", strDateTime);

                case "System.Date":

                    datetmp = (DateTime)Convert.ToDateTime(Value);

                    strDateTime = string.Format("{0}-{1}-{2}", datetmp.Day, datetmp.Month, datetmp.Year);
                    return string.Format("CONVERT(DATETIME,'{0}',105)", strDateTime);
                case "System.Double":
                case "System.Single":
                    // ToString uses the current culture, and commas become dots afterwards. So 1.5
                    // formatted as "1,5" under a comma culture still gives 1.5.
                    return Value.ToString().Replace(",", ".");
                case "System.Boolean":
                    // Booleans become the BIT values 1 and 0.
                    if ((bool)Convert.ToBoolean(Value))
                        return "1";
                    else
                        return "0";
                case "System.DBNull":
                    return "NULL";
                default:
                    throw new ArgumentException("Unhandled Type:" + Value.GetType().ToString());
            }
        }


        /// <summary>
        /// Obtem o Type ado.net equivalente.
        /// </summary>
        /// <param name="type"></param>
        /// <returns>O Type ado.net equivalente</returns>
        public static string GetSQLDataType(object type, int intColSize, int intPrecision, int intScale)
        {
            // A Type's ToString gives its full name, such as System.Int32, which is what the cases
            // match. An unmapped name throws.
            switch (type.ToString())
            {
                case "System.String":
                    // -1 is the MaxLength a DataColumn reports when no limit is set, and it maps
                    // to VARCHAR (255). Any other size gives VARCHAR (n) with a trailing space.
                    if (intColSize == -1)
                        return "VARCHAR (255)";
                    else
                        return string.Format("VARCHAR ({0}) ", intColSize);

                case "System.Int16":
                    return "SMALLINT";

                case "System.Int32":
                    return "INT";

                case "System.Int64":
                    return "BIGINT";

                case "System.Decimal":
                    // Precision and scale are used as given; 10 and 2 give DECIMAL (10, 2).
                    return "DECIMAL (" + intPrecision + ", " + intScale + ")";

                case "System.Double":
                    return "FLOAT";

                case "System.DateTime":
                    return "DATETIME";
                case "System.Date":
                    return "DATETIME";
                case "System.Boolean":
                    return "BIT";

                case "System.Byte":
                    return "TINYINT";

                case "System.Guid":
                    return "UNIQUEIDENTIFIER";
                default:
                    throw new Exception(type.ToString() + " not implemented!");
            }

        }

        public static string GetSQLDataType(ref DataColumn column)
        {
            // Decimal columns always get DECIMAL (12, 12) here, whatever their data holds.
            return GetSQLDataType(column.DataType, column.MaxLength, 12, 12);
        }

        // --------------------------------------------------
        // Métodos Adicionais
        public static string ListToSet(IList lst)
        {
            // Each item goes through FormatSql with encoding and the time part kept. For a list
            // holding 1 and "a", the items give " 1 " and " 'a' ", which join into "( 1 , 'a' )".
            // An empty list gives "()".
            string strRetValue = "";
            foreach (var itm in lst)
            {
                string sqlvalue = Sql.FormatSql(" @1@ ", true, "@", true, itm);
                if (strRetValue.Length > 0)
                    strRetValue += ",";

                strRetValue += sqlvalue;
            }

            strRetValue = "(" + strRetValue + ")";
            return strRetValue;
        }

        public static void BindSqlAdoTransactions(DbConnection AdoDbConn, SqlConnection SqlConn, SqlTransaction SqlTran)
        {
            try
            {
                string SQL;
                string Retorno;

                // Testa transacao SQL
                SQL = "SELECT Versao FROM Versao";
                // Reads the Versao table inside SqlTran first, so the method throws here when that
                // query fails on the transaction.
                DbConnections.ExecuteQueryReturnScalar(SqlConn, SQL, SqlTran);

                // Tenta ativar as transações do ADO
                SQL = "DECLARE @X varchar(255); EXEC sp_getbindtoken @X OUTPUT; SELECT @X";
                // sp_getbindtoken returns a token for the session that owns SqlTran.
                Retorno = Conv.FStr(DbConnections.ExecuteQueryReturnScalar(SqlConn, SQL, SqlTran, true));
                // An empty token skips binding silently, and AdoDbConn then keeps its own session.
                if (Retorno.Length > 0)
                {
                    SQL = "EXEC sp_bindsession '" + Retorno.Replace("'", "''") + "'";
                    // sp_bindsession joins AdoDbConn to SqlConn's session, so its statements take
                    // part in the same transaction.
                    DbConnections.ExecuteNonQuery(AdoDbConn, SQL, null);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Se a opção de atualizar estiver desligada então, enquanto o arquivo de atualização estiver novo, terá intacto as quebras de Linha.
        /// O que vai explodi-lo nas quebras GO é usar CRLF GO CRLF
        /// Já que arquivos quando compilados na versão regular do canvas são uma linha só-único códigão.... 
        /// então é preciso fazer os ajustes se for para explodi-lo e rodar um por um código separado...
        /// pq do contrário.. ele pode gerar loops infinitos, pq funções e procedures devem ser criadas só dentro de código.. não em lote...
        /// </summary>
        /// <param name="SQL"></param>
        /// <returns></returns>
        public static List<string> SplitScriptSQL(string SQL)
        {
            // Null or empty input returns null rather than an empty list.
            string RetValue = Conv.FStr(SQL);

            if (RetValue.Length == 0)
            {
                return null;
            }

            // Line ends become Environment.NewLine, and one more is added so that a separator on
            // the last line is matched too; it is taken off again below.
            RetValue = RetValue.Replace("\r\n", "\n").Replace("\n", Environment.NewLine) + Environment.NewLine;

            // Doravante é usado o GO com CRLF antes e depois do Go como flag de split
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "go      ", Environment.NewLine + "GO" + Environment.NewLine);
            // Longer space runs are rewritten first, so "go   " is not cut at its first space and
            // leave spaces behind. Any text after the spaces moves to the next line.
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "go     ", Environment.NewLine + "GO" + Environment.NewLine);
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "go    ", Environment.NewLine + "GO" + Environment.NewLine);
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "go   ", Environment.NewLine + "GO" + Environment.NewLine);
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "go  ", Environment.NewLine + "GO" + Environment.NewLine);
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "go ", Environment.NewLine + "GO" + Environment.NewLine);
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "go" + Environment.NewLine, Environment.NewLine + "GO" + Environment.NewLine);
            //
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "Go      ", Environment.NewLine + "GO" + Environment.NewLine);
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "Go     ", Environment.NewLine + "GO" + Environment.NewLine);
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "Go    ", Environment.NewLine + "GO" + Environment.NewLine);
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "Go   ", Environment.NewLine + "GO" + Environment.NewLine);
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "Go  ", Environment.NewLine + "GO" + Environment.NewLine);
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "Go ", Environment.NewLine + "GO" + Environment.NewLine);
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "Go" + Environment.NewLine, Environment.NewLine + "GO" + Environment.NewLine);
            //
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "GO      ", Environment.NewLine + "GO" + Environment.NewLine);
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "GO     ", Environment.NewLine + "GO" + Environment.NewLine);
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "GO    ", Environment.NewLine + "GO" + Environment.NewLine);
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "GO   ", Environment.NewLine + "GO" + Environment.NewLine);
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "GO  ", Environment.NewLine + "GO" + Environment.NewLine);
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "GO ", Environment.NewLine + "GO" + Environment.NewLine);
            // A tab after the word is handled only in the upper-case form.
            RetValue = Strs.Replace(RetValue, Environment.NewLine + "GO\t", Environment.NewLine + "GO" + Environment.NewLine);

            // A separator on the last line ends the last batch; otherwise only the added line end goes.
            string strSeparator = Environment.NewLine + "GO" + Environment.NewLine;
            // On Windows, "SELECT 1\ngo\nSELECT 2" becomes "SELECT 1\r\nGO\r\nSELECT 2\r\n" and
            // then loses the final line end. That text is what gets split on the separator.
            RetValue = RetValue.Substring(0, RetValue.Length - (RetValue.EndsWith(strSeparator) ? strSeparator.Length : Environment.NewLine.Length));

            // Efetua o split no Object
            return Strs.Split2List(RetValue, strSeparator);
        }

        /// <summary>
        /// Each field's Name is replaced by its Value as text, in list order, so later names also
        /// match text inserted earlier. Values go in unquoted. Empty SQL or an empty list returns
        /// the text unchanged.
        /// </summary>
        public static string EscapeVarsSQL(string strSQL, BaseFields lstVarsEscape)
        {
            try
            {
                string RetValue = Conv.FStr(strSQL);

                if (RetValue.Length == 0)
                {
                    return RetValue;
                }

                // Não passou a lista ou está vazia
                if (lstVarsEscape == null || lstVarsEscape.Count == 0)
                {
                    return RetValue;
                }

                // Processa
                foreach (BaseField vars in lstVarsEscape)
                {
                    string cExpr = vars.Name;
                    string cNew = Conv.FStr(vars.Value);
                    RetValue = Strs.Replace(RetValue, cExpr, cNew);
                }

                return RetValue;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Same substitution as the BaseFields overload, with keys and values both passed through
        /// Conv.FStr.
        /// </summary>
        public static string EscapeVarsSQL(string strSQL, List<KeyValuePair<string, string>> pVars2Escape)
        {
            try
            {
                string RetValue = Conv.FStr(strSQL);

                if (RetValue.Length == 0)
                {
                    return RetValue;
                }

                // Não passou a lista ou está vazia
                if (pVars2Escape == null || pVars2Escape.Count == 0)
                {
                    return RetValue;
                }

                // Processa
                foreach (KeyValuePair<string, string> kvp in pVars2Escape)
                {
                    string cExpr = Conv.FStr(kvp.Key);
                    string cNew = Conv.FStr(kvp.Value);
                    RetValue = Strs.Replace(RetValue, cExpr, cNew);
                }

                return RetValue;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Substitutes the variables and splits the script at GO lines. Each trimmed, non-empty
        /// batch then runs as a non-query on DBConn in tran, in order, with CommandTimeout. A
        /// failing batch throws and stops the rest, and earlier batches have already run.
        /// </summary>
        public static string ExecuteWholeScript(string SQL, IDbConnection DBConn, IDbTransaction tran, List<KeyValuePair<string, string>> pVars2Escape, int CommandTimeout = 0)
        {
            string RetValue = "";
            try
            {
                RetValue = Conv.FStr(SQL);

                if (RetValue.Length > 0)
                {
                    RetValue = Sql.EscapeVarsSQL(RetValue, pVars2Escape);

                    // Divide na palavra go para executar no servidor
                    List<string> lstScriptSlices = Sql.SplitScriptSQL(RetValue);
                    foreach (string cScriptSlice in lstScriptSlices)
                    {
                        string sql = Conv.FStr(cScriptSlice);
                        // Trimming drops the blank lines around each batch, so batches made only
                        // of whitespace are skipped.
                        sql = sql.Trim();

                        if (sql.Length > 0)
                        {
                            DbConnections.ExecuteNonQuery(DBConn, sql, tran, CommandTimeout);
                        }
                    }
                }
                // Returns the script text after variable substitution, not any result from the
                // batches.
                return RetValue;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
