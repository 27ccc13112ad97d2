/*
 * Static helpers run SQL Server commands on a connection the caller supplies: scalar reads,
 * DataTable fills, non-queries, database creation and restore. The lowest-level method of each
 * family takes a SqlCommand, attaches the connection, the optional transaction and a non-zero
 * timeout, runs it and disposes the command. The string overloads wrap SQL text in a
 * CommandType.Text command and delegate to it. The DataTable path collects server info messages in
 * one static string, which is reset and filled during each call. CreateDB and RestoreDataBase
 * build their statements with Sql.FormatSql and run them through ExecuteNonQuery and the scalar
 * helpers.
 */
using System;
using System.Data;
using System.IO;
using System.Data.SqlClient;

namespace SOLRITO.Utils
{
  //------------------------------------------------------------------------------------
  //                                    Class SqlConnections
  //------------------------------------------------------------------------------------
  public class SqlConnections
  {
    //--------------------------------------
    public static void ReopenConn( ref SqlConnection conn )
    {
      // Close then Open on the same object, so the caller's connection string and variable are
      // kept.
      conn.Close();
      conn.Open();
    }
    //--------------------------------------
    public static void CloseConn( ref SqlConnection conn )
    {
      try
      {
        // A null connection is left alone; otherwise the caller's variable ends up null through
        // ref, even if Close or Dispose throws.
        if (conn != null)
        {
          bool blnCloseConn = false;
          // Each test compares the whole State value for equality, so Close runs only when the
          // state equals one of these five values.
          if (conn.State == ConnectionState.Broken) blnCloseConn = true;
          if (conn.State == ConnectionState.Connecting) blnCloseConn = true;
          if (conn.State == ConnectionState.Executing) blnCloseConn = true;
          if (conn.State == ConnectionState.Fetching) blnCloseConn = true;
          if (conn.State == ConnectionState.Open) blnCloseConn = true;
          //
          if (blnCloseConn) conn.Close();
          conn.Dispose();
          conn = null;
        }
      }
      catch (Exception)
      {
        conn = null;
      }
    }
    //--------------------------------------
    // ..RET null if trn fails & blnIgnore
    public static object ExecuteQueryReturnScalar( SqlConnection conn, SqlCommand cmd,
                                                   SqlTransaction trn = null, bool blnIgnoreError = false, int CommandTimeout = 0 )
    {
      try
      {
        // A timeout of 0 means "keep the command's current timeout", not "no limit".
        if (conn == null) throw new Exception( "DB connection was not supplied." );
        cmd.Connection = conn;
        //
        if (trn != null) cmd.Transaction = trn;
        //
        if (CommandTimeout != 0) cmd.CommandTimeout = CommandTimeout;
        //
        object objRet = cmd.ExecuteScalar();
        //
        return objRet;
      }
      catch (Exception)
      {
        if (blnIgnoreError) return null;
        throw;
      }
      finally
      {
        // The caller's command is always disposed here, so it cannot be run again after this call.
        if (cmd != null) cmd.Dispose();
        cmd = null;
      }
    }
    //
    // ..RET null if trn fails & blnIgnore
    public static object ExecuteQueryReturnScalar(SqlConnection conn, string strSQL, SqlTransaction trn = null, 
                                                  bool blnIgnoreError = false, int CommandTimeout = 0)
    {
      SqlCommand cmd = null;
      try
      {
        // The text command is created from conn, so a null conn fails here and goes to the catch
        // below.
        cmd = conn.CreateCommand();
        cmd.CommandText = strSQL;
        cmd.CommandType = CommandType.Text;
        //
        return ExecuteQueryReturnScalar(conn, cmd, trn, blnIgnoreError, CommandTimeout);
      }
      catch (Exception)
      {
        if (blnIgnoreError) return null;
        throw;
      }
      finally
      {
        if (cmd != null) cmd.Dispose(); cmd = null;
      }
    }
    //
    // ..RET null if trn fails & blnIgnore
    public static void
    ExecuteQueryReturnScalar( SqlConnection conn, string strSQL, ref object objParam,
                              SqlTransaction trn = null, bool blnIgnoreError = false, int CommandTimeout = 0 )
    {
      try
      {
        // The target type comes from the value objParam already holds, so it must be non-null on
        // entry; a null throws here and is caught like any other error.
        Type typ = objParam.GetType();
        //
        object objRetVal;
        objRetVal = ExecuteQueryReturnScalar( conn, strSQL, trn, blnIgnoreError, CommandTimeout );
        //
        objParam = Conv.FGeneric( objRetVal, typ );
      }
      catch (Exception)
      {
        if (blnIgnoreError) objParam = null;
        else throw;
      }
    }
    //
    private static string Msg_ExecuteQueryReturnDT = null;
    //
    private static void OnInfoMessage_ExecuteQueryReturnDT( object sender, SqlInfoMessageEventArgs args )
    {
      foreach (SqlError err in args.Errors)
      {
        if (err.Class >= 17)
        {
          Msg_ExecuteQueryReturnDT += string.Format( "Msg {0}, Level {1}, State {2}, Line {3}",
                                      err.Number, err.Class, err.State, err.LineNumber ) + Environment.NewLine;
          Msg_ExecuteQueryReturnDT += err.Message + Environment.NewLine;
        }
        else Msg_ExecuteQueryReturnDT += err.Message + Environment.NewLine;
      }
    }
    //
    //      .. remember to call: conn.Open();
    //      .. remember to call: conn.Close();
    public static DataTable ExecuteQueryReturnDT( SqlConnection conn, string strDtName, SqlCommand cmd,
                                                  ref SqlDataAdapter da, SqlTransaction trn, int CommandTimeout, ref string Msg )
    {
      // Msg stays empty if the fill throws, because it is assigned only after Fill succeeds.
      Msg = "";
      try
      {
        Msg_ExecuteQueryReturnDT = "";
        // The handler is attached for the duration of the fill and removed on both the success and
        // the exception path, so messages from later use of conn are not collected.
        conn.InfoMessage += OnInfoMessage_ExecuteQueryReturnDT;
        //
        DataTable dt;
        dt = new DataTable();
        dt.TableName = strDtName;
        //
        if (conn == null) throw new Exception( "DB connection was not supplied." );
        cmd.Connection = conn;
        //
        if (trn != null) cmd.Transaction = trn;
        if (CommandTimeout != 0) cmd.CommandTimeout = CommandTimeout;
        //
        da.SelectCommand = cmd;
        SqlDataAdapter tmp = da;
        tmp.SelectCommand.CommandType = cmd.CommandType;
        //
        tmp.Fill( dt );
        // The adapter is disposed and the caller's ref variable set to null, so the finally block
        // does not dispose it a second time.
        tmp.Dispose(); da = null;
        //
        conn.InfoMessage -= OnInfoMessage_ExecuteQueryReturnDT;
        //
        Msg = Msg_ExecuteQueryReturnDT;
        //
        return dt;
      }
      catch (Exception)
      {
        if (conn != null) conn.InfoMessage -= OnInfoMessage_ExecuteQueryReturnDT;
        throw;
      }
      finally
      {
        if (da != null) da.Dispose(); da = null;
        // The command passed in is disposed on both success and failure.
        if (cmd != null) cmd.Dispose(); cmd = null;
      }
    }
    //
    public static DataTable ExecuteQueryReturnDT( SqlConnection conn, string strDtName, SqlCommand cmd,
                                                  SqlTransaction trn, int CommandTimeout, ref string Msg )
    {
      Msg = "";
      // A fresh adapter is made for each call; the caller never sees it.
      SqlDataAdapter da = new SqlDataAdapter();
      //
      return ExecuteQueryReturnDT( conn, strDtName, cmd, ref da, trn, CommandTimeout, ref Msg );
    }
    //
    public static DataTable ExecuteQueryReturnDT( SqlConnection conn, SqlCommand cmd,
                                                  SqlTransaction trn, int CommandTimeout, ref string Msg )
    {
      Msg = "";
      SqlDataAdapter da = new SqlDataAdapter();
      //
      return ExecuteQueryReturnDT( conn, "DT", cmd, ref da, trn, CommandTimeout, ref Msg );
    }
    //
    public static DataTable ExecuteQueryReturnDT( SqlConnection conn, string strDtName, string strSQL,
                                                  ref SqlDataAdapter da, SqlTransaction trn, int CommandTimeout, ref string Msg )
    {
      Msg = "";
      SqlCommand cmd = null;
      try
      {
        cmd = conn.CreateCommand();
        cmd.CommandText = strSQL;
        cmd.CommandType = CommandType.Text;
        // The inner call disposes cmd after the fill; the finally here runs Dispose on it again.
        return ExecuteQueryReturnDT( conn, strDtName, cmd, ref da, trn, CommandTimeout, ref Msg );
      }
      catch (Exception)
      {
        throw;
      }
      finally
      {
        if (cmd != null) cmd.Dispose(); cmd = null;
      }
    }
    //
    public static DataTable ExecuteQueryReturnDT( SqlConnection conn, string strDtName, string strSQL,
                                                  SqlTransaction trn, int CommandTimeout, ref string Msg )
    {
      Msg = "";
      SqlDataAdapter da = new SqlDataAdapter();
      // Builds the adapter and delegates to the overload that takes SQL text and a ref adapter.
      return ExecuteQueryReturnDT( conn, strDtName, strSQL, ref da, trn, CommandTimeout, ref Msg );
    }
    //
    public static DataTable ExecuteQueryReturnDT( SqlConnection conn, string strSQL,
                                                  SqlTransaction trn, int CommandTimeout, ref string Msg )
    {
      Msg = "";
      SqlDataAdapter da = new SqlDataAdapter();
      // Same as above with the default table name "DT".
      return ExecuteQueryReturnDT( conn, "DT", strSQL, ref da, trn, CommandTimeout, ref Msg );
    }
    //
    public static void ExecuteNonQuery( SqlConnection conn, SqlCommand cmd,
                                        SqlTransaction trn = null, int CommandTimeout = 0 )
    {
      try
      {
        if (conn == null) throw new Exception( "DB connection was not supplied." );
        cmd.Connection = conn;
        //
        if (trn != null) cmd.Transaction = trn;
        if (CommandTimeout != 0) cmd.CommandTimeout = CommandTimeout;
        //
        cmd.ExecuteNonQuery();
        //
      }
      catch (Exception)
      {
        throw;
      }
      finally
      {
        if (cmd != null) cmd.Dispose();
        cmd = null;
      }
    }
    //
    public static void ExecuteNonQuery( SqlConnection conn, string strSQL,
                                        SqlTransaction trn = null, int CommandTimeout = 0 )
    {
      SqlCommand cmd = null;
      try
      {
        cmd = conn.CreateCommand();
        cmd.CommandText = strSQL;
        cmd.CommandType = CommandType.Text;
        // The command built from strSQL is disposed by the callee and again in the finally block.
        ExecuteNonQuery( conn, cmd, trn, CommandTimeout );
        //
      }
      catch (Exception)
      {
        throw;
      }
      finally
      {
        if (cmd != null) cmd.Dispose(); cmd = null;
      }
    }
    //
    public static bool ExecuteQueryCheckExists( ref SqlConnection conn, string strSQL,
                                                bool blnIgnoreError = false, int CommandTimeout = 0 )
    {
      try
      {
        // The scalar call ignores errors, so a failing query yields null and therefore false. A
        // row whose first column is NULL still counts as existing, because DBNull.Value is not
        // null.
        object objRet = ExecuteQueryReturnScalar( conn, strSQL, null, true, CommandTimeout );
        if (objRet != null) return true;
        return false;
      }
      catch (Exception)
      {
        if (blnIgnoreError) return false;
        throw;
      }
    }
    //
    public static object ExecuteQueryReturnScalar( ref SqlConnection conn, string strSQL,
                                                   Type typ, object objDefault = null,
                                                   bool blnIgnoreError = true,
                                                   int CommandTimeout = 0 )
    {
      // Errors are ignored by default here. A null result (no row or an ignored error) is
      // converted with objDefault passed as the third argument to Conv.FGeneric.
      object objRet = ExecuteQueryReturnScalar( conn, strSQL, null, blnIgnoreError, CommandTimeout );
      if (objRet != null) return Conv.FGeneric( objRet, typ );
      else return Conv.FGeneric( objRet, typ, objDefault );
    }
    //
    public static void CreateDB( SqlConnection conn, string DBname, bool SetUseDB)
    {
      string strSQL= @"SELECT database_id FROM master.sys.databases WHERE (name=@1@) ";
      // The lookup value is formatted with the second argument true, while the names below use
      // false and sit inside square brackets.
      strSQL = Sql.FormatSql( strSQL, true, "@", false, DBname );
      // Doubling "]" keeps a name valid inside [ ]: "a]b" becomes [a]]b].
      string DBnameSql = DBname == null ? null : DBname.Replace( "]", "]]" );
      string Msg = "";
      DataTable dt = ExecuteQueryReturnDT( conn, strSQL, null, 0, ref Msg );
      // No row in sys.databases means the database is missing: it is created and then given these
      // three options in turn. An existing database is left unchanged.
      if (dt.Rows.Count == 0)
      {
        strSQL = @"CREATE DATABASE [@1@] ";
        strSQL = Sql.FormatSql( strSQL, false, "@", false, DBnameSql ); ;
        ExecuteNonQuery( conn, strSQL, null, 0 );
        //
        strSQL = @"ALTER DATABASE [@1@] SET AUTO_CLOSE OFF";
        strSQL = Sql.FormatSql( strSQL, false, "@", false, DBnameSql ); ;
        ExecuteNonQuery( conn, strSQL, null, 0 );
        //
        strSQL = @"ALTER DATABASE [@1@] SET AUTO_CREATE_STATISTICS ON";
        strSQL = Sql.FormatSql( strSQL, false, "@", false, DBnameSql ); ;
        ExecuteNonQuery( conn, strSQL, null, 0 );
        //
        strSQL = @"ALTER DATABASE [@1@] SET MULTI_USER";
        strSQL = Sql.FormatSql( strSQL, false, "@", false, DBnameSql ); ;
        ExecuteNonQuery( conn, strSQL, null, 0 );
      }
      //
      if (SetUseDB)
      {
        // USE switches this connection's current database, so later commands on conn run against
        // DBname.
        strSQL = @"USE [@1@] ";
        strSQL = Sql.FormatSql( strSQL, false, "@", false, DBnameSql ); ;
        ExecuteNonQuery( conn, strSQL, null, 0 );
      }
    }
    // ..Remark: file path required loc on server e.g: C:\Temp\SQL\mydata.bak
    public static void RestoreDataBase( SqlConnection conn, string strDBname, string strFileBackup )    
    {
      try
      {
        string strSQL = "";
        // The server version decides how existence is tested and which queries give the default
        // paths.
        SqlServer.eSqlServerVersion ver = SqlServer.GetVersion( conn );
        // ..drop it if necessary
        if (SqlServer.TestDbExistence( conn, ver, strDBname ))
        {
          // An existing database of the same name is dropped before the restore.
          SqlServer.DropDatabase( conn, strDBname );
        }
        // ..get the default data and log path
        string strDefaultFullData = ""; string strDefaultFullLog = "";
        SqlServer.GetSQL_DefaultFilePaths( ver, ref strDefaultFullData, ref strDefaultFullLog );
        // The two strings filled above are themselves SQL queries; each returns a default folder,
        // converted to a string with Conv.FStr.
        string strDataPath = Conv.FStr( SqlConnections.ExecuteQueryReturnScalar( conn, strDefaultFullData ) );
        string strLogPath = Conv.FStr( SqlConnections.ExecuteQueryReturnScalar( conn, strDefaultFullLog ) );     
        //
        strSQL = 
        "RESTORE DATABASE [£1£] FROM DISK=@1@ "+Environment.NewLine+
        "WITH FILE=1, REPLACE, "+ Environment.NewLine;
        // "£" marks the bracketed database name so it is filled separately from the "@"
        // placeholders; the backup path is filled next with the second argument true.
        strSQL = Sql.FormatSql( strSQL, false, "£", false, strDBname == null ? null : strDBname.Replace( "]", "]]" ) );
        strSQL = Sql.FormatSql( strSQL, true, "@", false, strFileBackup );
        string strDataFile = Path.Make( strDataPath ) + strDBname + ".mdf";
        // The backup's logical files are expected to be named after the database: for "Sales",
        // logical file "Sales" moves to Sales.mdf in the data folder.
        strSQL += Sql.FormatSql( "MOVE @1@ TO @2@, ", true, "@",
                                false, strDBname, strDataFile )+ Environment.NewLine;
        // The log is expected as logical file "Sales_log", moved to Sales.ldf in the log folder.
        strDataFile = Path.Make(strLogPath) + strDBname + ".ldf";
        strSQL += Sql.FormatSql( "MOVE @1@ TO @2@ ", true, "@",
                                false, strDBname + "_log", strDataFile );
        //
        ExecuteNonQuery( conn, strSQL, null, 0 );
      }
      catch (Exception)
      {
        // Any failure, including the drop or path lookup, is rethrown as a new exception naming
        // only the database and file; the original is not attached.
        throw new Exception( "Error restoring DB ["+strDBname+"], from ["+strFileBackup+"]." );
      }
    }
    //
    //
    public static string BuildMsgFromSqlException( SqlException ex )
    {
      // Prefixing "" gives a string result even if Message is null.
      return ""+ex.Message;
    }
    //
  }
  //
  //
}
