/*
 * Static ADO.NET helpers that bind a caller's command to a connection and optional transaction,
 * run it as a scalar, table, row-existence or non-query call, and dispose the command afterwards.
 * Overloads that take a SQL string build a text command from the connection and pass it to the
 * overloads that take a command, which do the binding and execution. The SqlConnection overloads
 * are thin casts onto the interface or DbConnection versions. Errors are rethrown, returned as
 * null or false when the caller asks to ignore them, or, for non-queries, wrapped with the SQL
 * text. CreateDB builds on these to create a SQL Server database when it is absent, and the
 * connection helpers reopen or close connections.
 */
using System;
using System.Data;
using System.Data.Common;
using Newtonsoft.Json;
using System.Data.OleDb;
using System.Windows;
using System.Security.Principal;
using System.Data.SqlClient;
using SOLRITO.Utils.Globalization;

namespace SOLRITO.Utils
{
    public class DbConnections
    {

        /// <summary>
        /// Close on an already closed connection does not throw, so this reopens from any state
        /// with the same connection string; the SqlConnection overload repeats the same two steps.
        /// </summary>
        public static void ReopenConn(DbConnection conn)
        {
            conn.Close();
            conn.Open();
        }
        public static void ReopenConn(SqlConnection conn)
        {
            conn.Close();
            conn.Open();
        }

        /// <summary>
        /// Closes the connection when its state is anything other than Closed, then disposes it; a
        /// null connection is ignored. Any exception from closing or disposing is swallowed, and
        /// assigning null changes only this method's parameter, so the caller's reference still
        /// points at the disposed object.
        /// </summary>
        public static void CloseConn(DbConnection conn)
        {
            try
            {
                if (conn != null)
                {
                    bool blnClose = false;
                    if (conn.State == ConnectionState.Broken) { blnClose = true; }
                    if (conn.State == ConnectionState.Connecting) { blnClose = true; }
                    if (conn.State == ConnectionState.Executing) { blnClose = true; }
                    if (conn.State == ConnectionState.Fetching) { blnClose = true; }
                    if (conn.State == ConnectionState.Open) { blnClose = true; }
                    if (blnClose) { conn.Close(); }
                    conn.Dispose();
                    conn = null;
                }
            }
            catch (Exception ex)
            {
                conn = null;
            }
        }
        public static void CloseConn(SqlConnection conn)
        {
            // The explicit cast picks the DbConnection overload; without it the call would bind to
            // this method again.
            CloseConn((DbConnection)conn);
        } 

        /// <summary>
        /// Attaches the connection, and attaches the transaction and timeout only when they are
        /// given, so null or 0 leaves the command's own values. Returns ExecuteScalar's result,
        /// which is null for no rows and DBNull.Value for a NULL first column. The command is
        /// disposed in the finally block, so callers cannot reuse it. With blnIgnoreError, a
        /// failure, including a null connection, returns null, which the caller cannot tell apart
        /// from an empty result.
        /// </summary>
        public static object ExecuteQueryReturnScalar(IDbConnection conn, IDbCommand cmd, IDbTransaction trn = null, bool blnIgnoreError = false, int CommandTimeout = 0)
        {
            try
            {
                if (conn == null) { throw new Exception("DB connection was not supplied."); }
                cmd.Connection = conn;
                if (trn != null) { cmd.Transaction = trn; }
                if (CommandTimeout != 0) { cmd.CommandTimeout = CommandTimeout; }
                return cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                if (blnIgnoreError) return null;
                throw;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
                cmd = null;
            }
        }
        [Obsolete("SOLRITO.Utils.DbConnections.XXX with SqlConnection are obsolete, and will be removed on next major PLT version. Please use similar functions woith IDbConnection")]
        public static object ExecuteQueryReturnScalar(SqlConnection conn, SqlCommand cmd, SqlTransaction trn = null, bool blnIgnoreError = false, int CommandTimeout = 0)
        {
            // Casting every argument to the interface types makes this bind to the IDbConnection
            // overload rather than to itself; the other SqlConnection wrappers below rely on the
            // same kind of casts.
            return ExecuteQueryReturnScalar((IDbConnection)conn, (IDbCommand)cmd, (IDbTransaction)trn, blnIgnoreError, CommandTimeout);
        }
        public static object ExecuteQueryReturnScalar(IDbConnection conn, string strSQL, IDbTransaction trn = null, bool blnIgnoreError = false, int CommandTimeout = 0)
        {
            IDbCommand cmd = null;
            try
            {
                // CreateCommand runs before the inner null check, so a null connection fails here
                // with a NullReferenceException, which blnIgnoreError also turns into a null
                // result.
                cmd = conn.CreateCommand();
                cmd.CommandText = strSQL;
                cmd.CommandType = CommandType.Text;
                return ExecuteQueryReturnScalar(conn, cmd, trn, blnIgnoreError, CommandTimeout);
            }
            catch (Exception ex)
            {
                if (blnIgnoreError) return null;
                throw;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
                cmd = null;
            }
        }
        [Obsolete("SOLRITO.Utils.DbConnections.XXX with SqlConnection are obsolete, and will be removed on next major PLT version. Please use similar functions woith IDbConnection")]
        public static object ExecuteQueryReturnScalar(SqlConnection conn, string strSQL, SqlTransaction trn = null, bool blnIgnoreError = false, int CommandTimeout = 0)
        {
            return ExecuteQueryReturnScalar((IDbConnection)conn, strSQL, (IDbTransaction)trn, blnIgnoreError, CommandTimeout);
        }
        /// <summary>
        /// Runs the query and converts the result to the runtime type of objParam, which the caller
        /// gets back. objParam must be non-null, because its type is read first.
        /// </summary>
        public static void ExecuteQueryReturnScalar(IDbConnection conn, string strSQL, ref object objParam, IDbTransaction trn = null, bool blnIgnoreError = false, int CommandTimeout = 0)
        {
            try
            {
                // A null objParam throws here before any query runs; with blnIgnoreError it comes
                // back as null, otherwise the exception propagates.
                var origType = objParam.GetType();
                // The inner call already honours blnIgnoreError, so an ignored query failure
                // reaches Conv.FGeneric as null rather than reaching this catch.
                objParam = Conv.FGeneric(ExecuteQueryReturnScalar(conn, strSQL, trn, blnIgnoreError, CommandTimeout), origType);
            }
            catch (Exception ex)
            {
                if (blnIgnoreError) objParam = null;
                else throw;
            }
        }
        [Obsolete("SOLRITO.Utils.DbConnections.XXX with SqlConnection are obsolete, and will be removed on next major PLT version. Please use similar functions woith IDbConnection")]
        public static void ExecuteQueryReturnScalar(SqlConnection conn, string strSQL, ref object objParam, SqlTransaction trn = null, bool blnIgnoreError = false, int CommandTimeout = 0)
        {
            ExecuteQueryReturnScalar((IDbConnection)conn, strSQL, ref objParam, (IDbTransaction)trn, blnIgnoreError, CommandTimeout);
        }

        /// <summary>
        /// Fills a new DataTable named strDtName through the given adapter. DbDataAdapter.Fill
        /// opens a closed connection itself and returns it to its prior state, so unlike the
        /// reader-based overload this one does not need an open connection. On the success path
        /// both the adapter and the command are disposed before the method returns.
        /// </summary>
        public static DataTable ExecuteQueryReturnDT(DbConnection conn, string strDtName, DbCommand cmd, DbDataAdapter da, DbTransaction trn = null, int CommandTimeout = 0)
        {
            try
            {
                DataTable dt = new DataTable();
                dt.TableName = strDtName;

                // Only conn is checked; a null cmd or da fails with a NullReferenceException on
                // the following lines.
                if (conn == null) throw new ExpectedException(UserMsg.RES_CHK_DBCONNECTION_NULL);
                cmd.Connection = conn;
                if (trn != null) { cmd.Transaction = trn; }
                if (CommandTimeout != 0) { cmd.CommandTimeout = CommandTimeout; }
                da.SelectCommand = cmd;
                da.SelectCommand.CommandType = cmd.CommandType;
                da.Fill(dt);
                // Clearing the local here keeps the finally block from disposing the adapter a
                // second time on the success path.
                da.Dispose(); da = null;
                return dt;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (da != null) da.Dispose();
                da = null;
                if (cmd != null) cmd.Dispose();
                cmd = null;
            }
        }
        [Obsolete("SOLRITO.Utils.DbConnections.XXX with SqlConnection are obsolete, and will be removed on next major PLT version. Please use similar functions woith IDbConnection")]
        public static DataTable ExecuteQueryReturnDT(SqlConnection conn, string strDtName, SqlCommand cmd, SqlDataAdapter da, SqlTransaction trn = null, int CommandTimeout = 0)
        {
            return ExecuteQueryReturnDT((DbConnection)conn, strDtName, (DbCommand)cmd, (DbDataAdapter)da, (DbTransaction)trn, CommandTimeout);
        }
        [Obsolete("SOLRITO.Utils.DbConnections.XXX with SqlConnection are obsolete, and will be removed on next major PLT version. Please use similar functions woith IDbConnection")]
        public static DataTable ExecuteQueryReturnDT(SqlConnection conn, string strDtName, SqlCommand cmd, SqlTransaction trn = null, int CommandTimeout = 0)
        {
            // Each call gets a fresh adapter, which the core overload disposes, so nothing is left
            // for the caller to clean up.
            var da = new SqlDataAdapter();
            return ExecuteQueryReturnDT((DbConnection)conn, strDtName, (DbCommand)cmd, (DbDataAdapter)da, (DbTransaction)trn, CommandTimeout);
        }
        [Obsolete("SOLRITO.Utils.DbConnections.XXX with SqlConnection are obsolete, and will be removed on next major PLT version. Please use similar functions woith IDbConnection")]
        public static DataTable ExecuteQueryReturnDT(SqlConnection conn, SqlCommand cmd, SqlTransaction trn = null, int CommandTimeout = 0)
        {
            var da = new SqlDataAdapter();
            // The table name defaults to "DT" in the overloads that take none.
            return ExecuteQueryReturnDT((DbConnection)conn, "DT", (DbCommand)cmd, (DbDataAdapter)da, (DbTransaction)trn, CommandTimeout);
        }
        public static DataTable ExecuteQueryReturnDT(DbConnection conn, string strDtName, string strSQL, DbDataAdapter da, DbTransaction trn = null, int CommandTimeout = 0)
        {
            DbCommand cmd = null;
            try
            {
                cmd = conn.CreateCommand();
                cmd.CommandText = strSQL;
                cmd.CommandType = CommandType.Text;
                return ExecuteQueryReturnDT(conn, strDtName, cmd, da, trn, CommandTimeout);
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (cmd != null) cmd.Dispose(); cmd = null;
            }
        }
        [Obsolete("SOLRITO.Utils.DbConnections.XXX with SqlConnection are obsolete, and will be removed on next major PLT version. Please use similar functions woith IDbConnection")]
        public static DataTable ExecuteQueryReturnDT(SqlConnection conn, string strDtName, string strSQL, SqlDataAdapter da, SqlTransaction trn = null, int CommandTimeout = 0)
        {
            return ExecuteQueryReturnDT((DbConnection)conn, strDtName, strSQL, (DbDataAdapter)da, (DbTransaction)trn, CommandTimeout);
        }
        [Obsolete("SOLRITO.Utils.DbConnections.XXX with SqlConnection are obsolete, and will be removed on next major PLT version. Please use similar functions woith IDbConnection")]
        public static DataTable ExecuteQueryReturnDT(SqlConnection conn, string strDtName, string strSQL, SqlTransaction trn = null, int CommandTimeout = 0)
        {
            var da = new SqlDataAdapter();
            return ExecuteQueryReturnDT((DbConnection)conn, strDtName, strSQL, (DbDataAdapter)da, (DbTransaction)trn, CommandTimeout);
        }
        [Obsolete("SOLRITO.Utils.DbConnections.XXX with SqlConnection are obsolete, and will be removed on next major PLT version. Please use similar functions woith IDbConnection")]
        public static DataTable ExecuteQueryReturnDT(SqlConnection conn, string strSQL, SqlTransaction trn = null, int CommandTimeout = 0)
        {
            var da = new SqlDataAdapter();
            return ExecuteQueryReturnDT((DbConnection)conn, "DT", strSQL, (DbDataAdapter)da, (DbTransaction)trn, CommandTimeout);
        }

        /// <summary>
        /// Loads the table through ExecuteReader and DataTable.Load instead of an adapter, so conn
        /// must already be open, because ExecuteReader does not open it. A null transaction or a
        /// zero timeout leaves the command's own values, and the command is disposed afterwards.
        /// </summary>
        public static DataTable ExecuteQueryReturnDT(IDbConnection conn, string strDtName, IDbCommand cmd, IDbTransaction trn = null, int CommandTimeout = 0)
        {
            try
            {
                if (conn == null) throw new ExpectedException(UserMsg.RES_CHK_DBCONNECTION_NULL);
                cmd.Connection = conn;
                if (trn != null) { cmd.Transaction = trn; }
                if (CommandTimeout != 0) { cmd.CommandTimeout = CommandTimeout; }
                var dr = cmd.ExecuteReader();
                var dt = new DataTable() { TableName = strDtName };
                dt.Load(dr);
                dr = null;
                return dt;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (cmd != null) cmd.Dispose(); cmd = null;
            }
        }
        /// <summary>
        /// Builds a plain text command and hands it to the reader-based overload; CreateDB uses
        /// this path for its existence check.
        /// </summary>
        public static DataTable ExecuteQueryReturnDT(IDbConnection conn, string strDtName, string strSQL, IDbTransaction trn = null, int CommandTimeout = 0)
        {
            IDbCommand cmd = null;
            try
            {
                cmd = conn.CreateCommand();
                cmd.CommandText = strSQL;
                cmd.CommandType = CommandType.Text;
                return ExecuteQueryReturnDT(conn, strDtName, cmd, trn, CommandTimeout);
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (cmd != null) cmd.Dispose(); cmd = null;
            }

        }
        
        public static void ExecuteNonQuery(IDbConnection conn, IDbCommand cmd, IDbTransaction trn = null, int CommandTimeout = 0)
        {
            try
            {
                if (conn == null) throw new ExpectedException(UserMsg.RES_CHK_DBCONNECTION_NULL);
                cmd.Connection = conn;
                if (trn != null) { cmd.Transaction = trn; }
                if (CommandTimeout != 0) { cmd.CommandTimeout = CommandTimeout; }
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Every failure, including the null-connection ExpectedException, is rethrown as a
                // plain Exception whose message is RES_ERR_EXECUTE_SQL, a newline and the command
                // text, with the original kept as InnerException. The text is read here, before
                // the finally block disposes the command. There is no option to ignore errors.
                throw new Exception(UserMsg.RES_ERR_EXECUTE_SQL + Environment.NewLine + Conv.FStr(cmd.CommandText), ex);
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
                cmd = null;
            }
        }
        [Obsolete("SOLRITO.Utils.DbConnections.XXX with SqlConnection are obsolete, and will be removed on next major PLT version. Please use similar functions woith IDbConnection")]
        public static void ExecuteNonQuery(SqlConnection conn, SqlCommand cmd, SqlTransaction trn = null, int CommandTimeout = 0)
        {
            ExecuteNonQuery((IDbConnection)conn, (IDbCommand)cmd, (IDbTransaction)trn, CommandTimeout);
        }
        public static void ExecuteNonQuery(IDbConnection conn, string strSQL, IDbTransaction trn = null, int CommandTimeout = 0)
        {
            IDbCommand cmd = null;
            try
            {
                cmd = conn.CreateCommand();
                cmd.CommandText = strSQL;
                cmd.CommandType = CommandType.Text;
                // The catch below rethrows the already wrapped exception from the inner call
                // unchanged.
                ExecuteNonQuery(conn, cmd, trn, CommandTimeout);
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (cmd != null) cmd.Dispose(); cmd = null;
            }
        }
        [Obsolete("SOLRITO.Utils.DbConnections.XXX with SqlConnection are obsolete, and will be removed on next major PLT version. Please use similar functions woith IDbConnection")]
        public static void ExecuteNonQuery(SqlConnection conn, string strSQL, SqlTransaction trn = null, int CommandTimeout = 0)
        {
            ExecuteNonQuery((IDbConnection)conn, strSQL, (IDbTransaction)trn, CommandTimeout);
        }

        /// <summary>
        /// Returns true when the query yields a non-null scalar. A query with no rows gives false,
        /// while a row whose first column is NULL gives true, because ExecuteScalar returns
        /// DBNull.Value for it.
        /// </summary>
        public static bool ExecuteQueryReturnExists(IDbConnection conn, string strSQL, bool blnIgnoreError = false, int CommandTimeout = 0)
        {
            try
            {
                // The inner call follows blnIgnoreError, so a failing query returns false only
                // when errors are ignored.
                if (ExecuteQueryReturnScalar(conn, strSQL, trn: null, blnIgnoreError: blnIgnoreError, CommandTimeout: CommandTimeout) != null) return true;
                return false;
            }
            catch (Exception ex)
            {
                if (blnIgnoreError) return false;
                throw;
            }
        }
        [Obsolete("SOLRITO.Utils.DbConnections.XXX with SqlConnection are obsolete, and will be removed on next major PLT version. Please use similar functions woith IDbConnection")]
        public static bool ExecuteQueryReturnExists(SqlConnection conn, string strSQL, bool blnIgnoreError = false, int CommandTimeout = 0)
        {
            return ExecuteQueryReturnExists((IDbConnection)conn, strSQL, blnIgnoreError, CommandTimeout);
        }

        /// <summary>
        /// Runs the query with no transaction and converts the raw scalar to typ with
        /// Conv.FGeneric. Unlike the other scalar overloads, errors are ignored by default, so a
        /// failing query passes null to the conversion. A null objDefault selects the two-argument
        /// conversion, so null cannot be supplied as an explicit default.
        /// </summary>
        public static object ExecuteQueryReturnScalar(IDbConnection conn, string strSQL, Type typ, object objDefault = null, bool blnIgnoreError = true, int CommandTimeout = 0)
        {
            var objRes = ExecuteQueryReturnScalar(conn, strSQL, null, blnIgnoreError, CommandTimeout);
            if (objDefault == null) { return Conv.FGeneric(objRes, typ); }
            else { return Conv.FGeneric(objRes, typ, objDefault); }
        }
        [Obsolete("SOLRITO.Utils.DbConnections.XXX with SqlConnection are obsolete, and will be removed on next major PLT version. Please use similar functions woith IDbConnection")]
        public static object ExecuteQueryReturnScalar(SqlConnection conn, string strSQL, Type typ, object objDefault = null, bool blnIgnoreError = true, int CommandTimeout = 0)
        {
            return ExecuteQueryReturnScalar((IDbConnection)conn, strSQL, typ, objDefault, blnIgnoreError, CommandTimeout);
        }

        /// <summary>
        /// Creates DBname on a SQL Server instance when master.sys.databases has no row for it,
        /// applies three ALTER DATABASE settings, and optionally switches the connection to it.
        /// Because the existence check uses the reader-based overload, conn must be open. An
        /// existing database is left untouched, including its settings.
        /// </summary>
        public static void CreateDB(IDbConnection conn, string DBname, bool SetUseDB)
        {

            string strSQL;

            // *************************************************
            // Create a database if does not exist
            // *************************************************
            strSQL = "SELECT database_id FROM master.sys.databases WHERE (name=@1@) ";
            // Each statement is built from a template and passed through Sql.FormatSql together
            // with DBname; the lookup differs from the calls below only in passing true as the
            // second argument.
            strSQL = Sql.FormatSql(strSQL, true, "@", false, DBname);
            var dt = ExecuteQueryReturnDT(conn, "", strSQL);
            // Zero rows means no database has that name, so creation and configuration run only
            // then. Each statement runs separately through ExecuteNonQuery, so a failure stops the
            // sequence with the wrapped SQL error and leaves the earlier steps applied.
            if (dt.Rows.Count == 0)
            {
                strSQL = "CREATE DATABASE [@1@] ";
                strSQL = Sql.FormatSql(strSQL, false, "@", false, DBname);
                ExecuteNonQuery(conn, strSQL);
                // ----------------
                strSQL = "ALTER DATABASE [@1@] SET AUTO_CLOSE OFF";
                strSQL = Sql.FormatSql(strSQL, false, "@", false, DBname);
                ExecuteNonQuery(conn, strSQL);
                // ----------------
                strSQL = "ALTER DATABASE [@1@] SET AUTO_CREATE_STATISTICS ON";
                strSQL = Sql.FormatSql(strSQL, false, "@", false, DBname);
                ExecuteNonQuery(conn, strSQL);
                // ----------------
                strSQL = "ALTER DATABASE [@1@] SET MULTI_USER";
                strSQL = Sql.FormatSql(strSQL, false, "@", false, DBname);
                ExecuteNonQuery(conn, strSQL);
            }

            // *************************************************
            // Use created database, if required
            // *************************************************
            if (SetUseDB)
            {
                // USE changes the current database of this connection, so later commands on conn
                // run against DBname; it runs whether or not the database was just created.
                strSQL = "USE @1@ ";
                strSQL = Sql.FormatSql(strSQL, false, "@", false, DBname);
                ExecuteNonQuery(conn, strSQL);
            }
        }

    }

}
