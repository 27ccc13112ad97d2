/*
 * Builds T-SQL text for SQL Server administration and catalog inspection, and runs some of it
 * through the DbConnections helpers on a caller-supplied SqlConnection. The central value is
 * eSqlServerVersion, which is derived from SERVERPROPERTY('productversion') by matching the
 * leading part of the version string. Most builders switch on it to pick between the SQL 2000
 * catalog (sysdatabases, SysProperties) and the later one (sys.databases,
 * sys.extended_properties), or to throw for versions they do not handle. Each action has two
 * overloads: one takes the version, and a convenience overload first calls
 * GetVersion(SqlConnection), which costs one extra query. Names placed in string literals go
 * through EscapeSqlLiteral, and names placed as identifiers go through QuoteSqlIdentifier.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Sql;

namespace SOLRITO.Utils
{
	/// <summary>
	/// SqlServer
	/// </summary>
	public class SqlServer
	{
		#region Enums 
            
		/// <summary>SQL Server version</summary>
		public enum eSqlServerVersion
		{
			/// <summary>SQL Server 2000</summary>
			SQL2000,
			/// <summary>SQL Server 2005</summary>
			SQL2005,
			/// <summary>SQL Server 2008</summary>
			SQL2008,
			/// <summary>SQL Server 2008 R2</summary>
			SQL2008SR2,
			/// <summary>SQL Server 2012</summary>
			SQL2012,
			/// <summary>SQL Server 2014</summary>
			SQL2014,
			/// <summary>SQL Server 2016</summary>
			SQL2016,
			/// <summary>SQL Server 2017</summary>
			SQL2017,
			/// <summary>SQL Server 2019</summary>
			SQL2019,
			/// <summary>SQL Server 2022</summary>
			SQL2022
		}

		#endregion Enums

		/// <summary>
		/// Escapes a value for use inside a quoted SQL string literal.
		/// </summary>
		private static string EscapeSqlLiteral( string strValue )
		{
			// A null value is returned as null, and string concatenation in C# turns that null
			// into an empty string, so a null name becomes the literal ''.
			if ( strValue == null )
			{
				return strValue;
			}
			// Doubling each single quote keeps the value inside its literal, so Sales'24 becomes
			// Sales''24 and the server reads it back as Sales'24.
			return strValue.Replace( "'", "''" );
		}

		/// <summary>
		/// Quotes a value for use as a SQL identifier.
		/// </summary>
		private static string QuoteSqlIdentifier( string strValue )
		{
			// Null passes through as null; concatenating it yields an empty identifier rather than
			// [].
			if ( strValue == null )
			{
				return strValue;
			}
			// Brackets delimit the name and each closing bracket is doubled, so a]b becomes
			// [a]]b]; an opening bracket needs no escape inside brackets.
			return "[" + strValue.Replace( "]", "]]" ) + "]";
		}

		/// <summary>
		/// Returns a single-row query whose version column holds SERVERPROPERTY('productversion');
		/// GetVersion(SqlConnection) wraps it as a derived table and reads only that column.
		/// </summary>
		public static string GetSQL_VersionSqlServer()
		{
            // The leading and trailing line breaks let callers concatenate this text after other
            // SQL or inside parentheses without joining tokens.
            return "\r\n" +

"                SELECT @@ServerName AS ServerName, \r\n" +
"                       db_name() AS DbName, \r\n" +
"                       @@Version AS ServerVersion, \r\n" +
"                       SERVERPROPERTY ('productversion') as version, \r\n" +
"                       SERVERPROPERTY ('edition') as edition, \r\n" +
"                       SERVERPROPERTY ('productlevel') as 'service pack' \r\n" +

"                ";
		}


		/// <summary>
		/// GetVersion
		/// </summary>
		public static eSqlServerVersion GetVersion( string strVersion ) 
		{
			// Maps the product version string by its prefix; 8.0 and 9.0 are three characters
			// long, so only three characters are compared for those two.
			if ( "8.0"  == Strs.SubString( strVersion, 0, 3 ) ) 
			{
				return eSqlServerVersion.SQL2000;
			}
			else if ( "9.0"  == Strs.SubString( strVersion, 0, 3 ) ) 
			{
				return eSqlServerVersion.SQL2005;
			}
			else if ( "10.0" == Strs.SubString( strVersion, 0, 4 ) ) 
			{
				return eSqlServerVersion.SQL2008;
			}
			else if ( "10.5" == Strs.SubString( strVersion, 0, 4 ) ) 
			{
				return eSqlServerVersion.SQL2008SR2;
			}
			else if ( "11.0" == Strs.SubString( strVersion, 0, 4 ) ) 
			{
				return eSqlServerVersion.SQL2012;
			}
			else if ( "12.0" == Strs.SubString( strVersion, 0, 4 ) ) 
			{
				return eSqlServerVersion.SQL2014;
			}
			else if ( "13.0" == Strs.SubString( strVersion, 0, 4 ) ) 
			{
				return eSqlServerVersion.SQL2016;
			}
			else if ( "14.0" == Strs.SubString( strVersion, 0, 4 ) ) 
			{
				return eSqlServerVersion.SQL2017;
			}
			else if ( "15.0" == Strs.SubString( strVersion, 0, 4 ) ) 
			{
				return eSqlServerVersion.SQL2019;
			}
			else if ( "16.0" == Strs.SubString( strVersion, 0, 4 ) ) 
			{
				return eSqlServerVersion.SQL2022;
			}
			// Any prefix not listed here, including a newer major version, ends in this exception
			// instead of a default, so adding a server release needs a new enum value and a new
			// branch.
			throw new Exception( string.Concat( "Unknown SQL version: [", strVersion, "]." ) );
		}


		/// <summary>
		/// GetVersion
		/// </summary>
		public static eSqlServerVersion GetVersion(SqlConnection pSqlConn)
		{
			string strSQL;
            IDbTransaction transaction = null;
		
			// The version query is nested as a derived table aliased x, so only its version column
			// is selected and the outer TOP 1 keeps a single value for the scalar call.
			strSQL  = "SELECT TOP 1 Version FROM ( " + Environment.NewLine;
			strSQL += GetSQL_VersionSqlServer() + " ) x" + Environment.NewLine;
			// No transaction is passed; the scalar result is converted with Conv.FStr before the
			// string overload of GetVersion parses it.
			return SqlServer.GetVersion( Conv.FStr(DbConnections.ExecuteQueryReturnScalar(pSqlConn, strSQL, transaction, true, 0)) );
		}
		
		
		/// <summary>
		/// GetSQL_TestDbExistence
		/// </summary>
		public static string GetSQL_TestDbExistence( eSqlServerVersion eVersion, string strDbName )
		{
			// Only the catalog differs between versions: SQL 2000 keeps the list in
			// master.dbo.sysdatabases with a dbid column, and later versions use
			// master.sys.databases with database_id.
			switch (eVersion)
			{
				case eSqlServerVersion.SQL2000:
				{
					return "SELECT dbid AS ID FROM master.dbo.sysdatabases WHERE [name]='" + EscapeSqlLiteral( strDbName ) + "'";	
				}
				case eSqlServerVersion.SQL2005:
				case eSqlServerVersion.SQL2008:
				case eSqlServerVersion.SQL2008SR2:
				case eSqlServerVersion.SQL2012:
				case eSqlServerVersion.SQL2014:
				case eSqlServerVersion.SQL2016:
				case eSqlServerVersion.SQL2017:
				case eSqlServerVersion.SQL2019:
				case eSqlServerVersion.SQL2022:
				{
					return "SELECT database_id AS ID FROM master.sys.databases WHERE [name]='" + EscapeSqlLiteral( strDbName ) + "'";	
				}
			}
			// Only reached with an integer cast to eSqlServerVersion that matches no named value,
			// since every named value has a case above.
			throw new Exception( string.Concat( "Unknown SQL version: [", eVersion, "]." ) );
		}


		/// <summary>
		/// Test if a database exists (true), otherwise return false (false). 
		/// </summary>
		/// <param name="pSqlConn">SQL connection</param>
		/// <param name="eVersion">SqlServer.eSqlServerVersion</param>
		public static bool TestDbExistence(SqlConnection pSqlConn, eSqlServerVersion eVersion, string strDbName )
		{
			try
			{
				// The generated query returns the database id when the name matches and no row
				// otherwise.
				string strSQL =  SqlServer.GetSQL_TestDbExistence( eVersion, strDbName);
                IDbTransaction transaction = null;
                object objOut = DbConnections.ExecuteQueryReturnScalar(pSqlConn, strSQL, transaction, true, 0);
				// A null result or a result whose text is empty counts as not existing; any
				// non-empty id makes the method return true.
				if ( objOut != null )
				{
					if ( Conv.FStr( objOut ).Length > 0 )
					{
						return true;
					}
				}
				return false;
			}
			catch ( Exception )
			{
				// Rethrows the original exception unchanged, so the caller sees the query or
				// connection failure with its stack trace.
				throw;
			}
		}
		

		/// <summary>
		/// Test if a database exists (true), otherwise return false (false). 
		/// </summary>
		/// <param name="pSqlConn">SQL connection</param>
		public static bool TestDbExistence(SqlConnection pSqlConn, string strDbName)
		{
			// Costs one extra query to read the server version; callers that test many names can
			// call the three-argument overload with a version they already hold.
			eSqlServerVersion eVersion = SqlServer.GetVersion( pSqlConn );
			return SqlServer.TestDbExistence( pSqlConn, eVersion, strDbName );
		}
		
		
		/// <summary>
		/// DropDatabase
		/// </summary>
		public static void DropDatabase( SqlConnection oSqlConn, eSqlServerVersion eVersion, string strDbName )
		{
			try
			{
                // The database name is bracket-quoted, so names with spaces or brackets drop
                // correctly; the eVersion argument does not change the statement.
                string strSQL =  "DROP DATABASE " + QuoteSqlIdentifier( strDbName );
				DbConnections.ExecuteNonQuery(oSqlConn, strSQL, null, 0);
			}
			catch ( Exception )
			{
				throw;
			}
		}
		
		
		/// <summary>
		/// DropDatabase
		/// </summary>
		public static void DropDatabase(SqlConnection pSqlConn, string strDbName)
		{
			try
			{
				// Looks up the version first and then delegates, so any version parse failure
				// surfaces here before the DROP runs.
				SqlServer.DropDatabase( pSqlConn, SqlServer.GetVersion( pSqlConn ), strDbName );
			}
			catch ( Exception )
			{
				throw;
			}
		}


		/// <summary>
		/// DbFilePath SQL-Statement
		/// </summary>
		/// <param name="eVersion">SQL Server version</param>
		public static string GetSQL_DbFilePath( eSqlServerVersion eVersion, string strDbName )
		{
			
			// Every branch either returns a query whose first cell is the folder in front of the
			// database name in the file path, or throws.
			switch (eVersion)
			{
				case eSqlServerVersion.SQL2000:
				{
                    // CharIndex finds the first occurrence of the database name in the file path
                    // and SubString keeps what comes before it; for file D:\Data\Shop.mdf and name
                    // Shop, CharIndex gives 9 and the result is D:\Data\. It relies on the file
                    // name containing the database name.
                    return
					  "SELECT SubString( filename, 1, CharIndex( '" + EscapeSqlLiteral( strDbName ) + "', filename )-1 )" + Environment.NewLine
					 +"FROM master.dbo.sysdatabases" + Environment.NewLine
					 +"WHERE [name] = '" + EscapeSqlLiteral( strDbName ) + "'";
				}
				case eSqlServerVersion.SQL2005:
				{
					// SQL2005 and SQL2008 have no query here and always throw, so DbFilePath for
					// those versions fails before contacting the server.
					throw new Exception( "Not tested SQL2005" );
				}
				case eSqlServerVersion.SQL2008:
				{
					throw new Exception( "Not tested SQL2008" );
				}
				// The same prefix rule as on SQL 2000 is applied to
				// sys.master_files.physical_name; the extra columns label each file as Data when
				// its type_desc is ROWS and as Log otherwise.
				case eSqlServerVersion.SQL2008SR2:
				case eSqlServerVersion.SQL2012:
				case eSqlServerVersion.SQL2014:
				case eSqlServerVersion.SQL2016:
				case eSqlServerVersion.SQL2017:
				case eSqlServerVersion.SQL2019:
				case eSqlServerVersion.SQL2022:
				{
					// From SQL 2008 R2 on, this returns one row per file, for data and log.
					// DbFilePath reads only the first cell, the file's folder as on SQL 2000.
					return 
					  "SELECT " + Environment.NewLine
					 +"\tSubString( fil.physical_name, 1, CharIndex( '" + EscapeSqlLiteral( strDbName ) + "', fil.physical_name )-1 ) AS FilePath, " + Environment.NewLine
					 +"\tfil.Name as LogicalName, " + Environment.NewLine
					 +"\tCASE WHEN fil.type_Desc='Rows' THEN 'Data' ELSE 'Log' END AS Type, " + Environment.NewLine
					 +"\tfil.physical_name AS PhysicalName" + Environment.NewLine
					 +"FROM master.sys.databases db " + Environment.NewLine
					 +"INNER JOIN master.sys.master_files fil ON (db.database_id = fil.database_id)" + Environment.NewLine
					 +"WHERE (db.name = '" + EscapeSqlLiteral( strDbName ) + "') " + Environment.NewLine;
				}
				default:
					throw new Exception( string.Concat( "Unknown SQL version: [", eVersion, "]." ) );
			}
		}
		
		
		/// <summary>
		/// DbFilePath 
		/// </summary>
		public static string DbFilePath( SqlConnection pSqlConn, eSqlServerVersion eVersion, string strDbName )
		{
			// Runs the version-specific path query and reads only row 0, column 0.
			DataTable dtbl = null;
			try
			{
				string strSQL = SqlServer.GetSQL_DbFilePath(eVersion, strDbName);
                IDbTransaction transaction = null;
				dtbl = DbConnections.ExecuteQueryReturnDT( pSqlConn, "", strSQL, transaction, 0);
				string strDbFilePath = "";
				// With no matching database the table has no rows and the method returns an empty
				// string rather than throwing.
				if ( dtbl.Rows.Count>0 )
				{
					strDbFilePath = Conv.FStr( dtbl.Rows[0][0] );
				}
				return strDbFilePath ;
			}
			catch ( Exception )
			{
				throw;
			}
			finally
			{
				dtbl = null;
			}
		}

		/// <summary>
		/// DbFilePath 
		/// </summary>
		public static string DbFilePath( SqlConnection pSqlConn, string strDbName )
		{
			// Convenience form that spends one query on version detection before the path query.
			SqlServer.eSqlServerVersion eVersion = SqlServer.GetVersion( pSqlConn );
			return SqlServer.DbFilePath( pSqlConn, eVersion, strDbName );
		}
		
		
		/// <summary>
		/// DetachDatabase
		/// </summary>
		public void DetachDB(SqlConnection pSqlConn, eSqlServerVersion eVersion, string strDbName)
		{
			// Unlike most members this method and AttachDB are instance methods, so callers need a
			// SqlServer object even though no instance state is used.
			try
			{
				string strSQL;
				//make database single user
				strSQL = "ALTER DATABASE " + QuoteSqlIdentifier( strDbName ) + " SET SINGLE_USER";
				// Switching to SINGLE_USER runs before the detach so that sp_detach_db works on a
				// database with no other users; if this statement fails, the exception stops the
				// method before any detach.
				DbConnections.ExecuteNonQuery(pSqlConn, strSQL, null, 0);
				// Both version branches build the same sp_detach_db call; the switch only serves
				// to reject an unknown version before the second statement runs.
				switch ( eVersion )
				{
					case eSqlServerVersion.SQL2000:
					{
						// The name is passed as an N'' Unicode literal with its quotes doubled, as
						// sp_detach_db expects a database name rather than an identifier.
						strSQL = "sp_detach_db N'" + EscapeSqlLiteral( strDbName ) + "' ";
						break;
					}
					case eSqlServerVersion.SQL2005:
					case eSqlServerVersion.SQL2008:
					case eSqlServerVersion.SQL2008SR2:
					case eSqlServerVersion.SQL2012:
					case eSqlServerVersion.SQL2014:
					case eSqlServerVersion.SQL2016:
					case eSqlServerVersion.SQL2017:
					case eSqlServerVersion.SQL2019:
					case eSqlServerVersion.SQL2022:
					{
						strSQL = "sp_detach_db N'" + EscapeSqlLiteral( strDbName ) + "' ";
						break;
					}
					default:
						throw new Exception( string.Concat( "Unknown SQL version: [", eVersion, "]." ) );
				}
				// The database is left in SINGLE_USER mode if this detach call fails.
				DbConnections.ExecuteNonQuery(pSqlConn, strSQL, null, 0);
			}
			catch ( Exception )
			{
				throw;
			}
		}


		/// <summary>
		/// DetachDatabase
		/// </summary>
		public void DetachDB(SqlConnection pSqlConn, string strDbName)
		{
			// Detects the version with one query and then runs the two-step detach.
			eSqlServerVersion eVersion = SqlServer.GetVersion( pSqlConn );
			DetachDB( pSqlConn, eVersion, strDbName );
		}
	
		
		/// <summary>
		/// AttachDatabase
		/// </summary>
		public void AttachDB( SqlConnection pSqlConn, eSqlServerVersion eVersion,
								string strDbName, string strDir, string strFile )
		{
			try
			{
				string strSQL;
				// File names are built by plain concatenation of strDir and strFile, so strDir
				// must end with a path separator; for strDir D:\Data\ and strFile Shop the later
				// branch attaches D:\Data\Shop.mdf and D:\Data\Shop_Log.ldf.
				switch (eVersion)
				{
					case eSqlServerVersion.SQL2000:
					{
						strSQL  = "sp_attach_db @dbname=N'" + EscapeSqlLiteral( strDbName ) + "', ";
						// On SQL 2000 the data file is expected to carry a _Data suffix, so the
						// same inputs give D:\Data\Shop_Data.mdf there.
						strSQL += " @filename1=N'" + EscapeSqlLiteral( strDir + strFile ) + "_Data.mdf', ";
						strSQL += " @filename2=N'" + EscapeSqlLiteral( strDir + strFile ) + "_Log.ldf' ";
						break;
					}
					case eSqlServerVersion.SQL2005:
					case eSqlServerVersion.SQL2008:
					case eSqlServerVersion.SQL2008SR2:
					case eSqlServerVersion.SQL2012:
					case eSqlServerVersion.SQL2014:
					case eSqlServerVersion.SQL2016:
					case eSqlServerVersion.SQL2017:
					case eSqlServerVersion.SQL2019:
					case eSqlServerVersion.SQL2022:
					{
						strSQL  = "sp_attach_db @dbname=N'" + EscapeSqlLiteral( strDbName ) + "', ";
						// From SQL 2005 on the data file has no suffix; only the log file keeps
						// _Log, which differs from the SQL 2000 naming above.
						strSQL += " @filename1=N'" + EscapeSqlLiteral( strDir + strFile ) + ".mdf', ";
						strSQL += " @filename2=N'" + EscapeSqlLiteral( strDir + strFile ) + "_Log.ldf' ";
						break;
					}
					default:
						throw new Exception( string.Concat( "Unknown SQL version: [", eVersion, "]." ) );
				}
				// A single sp_attach_db call attaches both files; an unknown version throws in the
				// switch before anything is executed.
				DbConnections.ExecuteNonQuery(pSqlConn, strSQL, null, 0);
			}
			catch ( Exception )
			{
				throw;
			}
		}
	
		
		/// <summary>
		/// AttachDatabase
		/// </summary>
		public void AttachDB( SqlConnection pSqlConn, string strDbName, string strDir, string strFile )
		{
			// Version lookup costs one query before the attach.
			eSqlServerVersion eVersion = SqlServer.GetVersion( pSqlConn );
			AttachDB( pSqlConn, eVersion, strDbName, strDir, strFile );
		}
		
		#region SQL for SqlConnectionManager
		
		/// <summary>
		/// GetSQL_KillAllDatabaseConnections
		/// </summary>
		public static string GetSQL_KillDbConnections(eSqlServerVersion eVersion, string strDbName)
		{
			// Only SQL2012 and later produce a script; the older versions always throw from this
			// builder.
			string strSQL = "";
			switch (eVersion)
			{ 
				case eSqlServerVersion.SQL2000:
				{
					throw new Exception( "Not tested SQL2000");
				}
				case eSqlServerVersion.SQL2005:
				{
					throw new Exception( "Not tested SQL2005");
				}
				case eSqlServerVersion.SQL2008:
				case eSqlServerVersion.SQL2008SR2:
				{
					throw new Exception( "Not tested SQL2008 or SQL2008SR2");
				}
				case eSqlServerVersion.SQL2012:
				case eSqlServerVersion.SQL2014:
				case eSqlServerVersion.SQL2016:
				case eSqlServerVersion.SQL2017:
				case eSqlServerVersion.SQL2019:
				case eSqlServerVersion.SQL2022:
				{
                    // The script collects one KILL per session whose database matches and executes
                    // them together; each entry is KILL, a SPID padded by CHAR(10), and a space,
                    // 16 characters in all, so VARCHAR(1000) holds at most 62 entries before
                    // truncation. With no matching session @execSql stays empty and EXEC runs
                    // nothing.
                    strSQL =
						"DECLARE @execSql VARCHAR(1000) " + Environment.NewLine
					+	"SET @execSql = '' " + Environment.NewLine
                    + "SELECT @execSql = @execSql + 'KILL ' + CONVERT(CHAR(10), p.SPID) + ' ' " + Environment.NewLine
                    +	"FROM master.dbo.sysprocesses p " + Environment.NewLine
                    +	"INNER JOIN master.dbo.sysdatabases d on p.dbid = d.dbid " + Environment.NewLine
                    +	"WHERE d.Name = £1£ " + Environment.NewLine
                    +	"EXEC(@execSql)  " + Environment.NewLine;
					break;
				}
				default:
					throw new Exception( string.Concat( "Unknown SQL version: [", eVersion, "]." ) );
			}
			
			// The £1£ marker in the script is left for Sql.FormatSql, called with £ as the marker
			// character and strDbName as the value to place there.
			strSQL = Sql.FormatSql( strSQL, true, "£", false, strDbName );
			return strSQL;
		}
		
		/// <summary>
		/// GetSQL_DefaultFilePaths
		/// </summary>
		public static void GetSQL_DefaultFilePaths(eSqlServerVersion eVersion, ref string strSQLDefaultDataPath, ref string strSQLDefaultLogPath)
		{
			// Fills both ref strings with one query each that returns a single cell holding the
			// default data or log folder; on any throwing branch the caller's strings are left as
			// they were.
			switch ( eVersion ) 
			{ 
				case eSqlServerVersion.SQL2000:
				{
					throw new Exception( "Not tested SQL2000");
				}
				case eSqlServerVersion.SQL2005:
				{
					throw new Exception( "Not tested SQL2005");
				}
				case eSqlServerVersion.SQL2008:
				case eSqlServerVersion.SQL2008SR2:
				{
					// SQL 2008 and 2008 R2 read the DefaultData and DefaultLog registry values of
					// the instance through xp_instance_regread and then select the output
					// variable, so the caller gets a one-cell result.
					strSQLDefaultDataPath = 
						"\r\n\t\t\t\t\tdeclare @DefaultPath nvarchar(512)"
					+	"\r\n\t\t\t\t\texec master.dbo.xp_instance_regread N'HKEY_LOCAL_MACHINE', N'Software\\Microsoft\\MSSQLServer\\MSSQLServer', N'DefaultData', @DefaultPath output"
					+	"\r\n\t\t\t\t\tSELECT @DefaultPath"
					+	"\r\n\t\t\t\t\t";

					strSQLDefaultLogPath = 
						"\r\n\t\t\t\t\tdeclare @DefaultPath nvarchar(512)"
					+	"\r\n\t\t\t\t\texec master.dbo.xp_instance_regread N'HKEY_LOCAL_MACHINE', N'Software\\Microsoft\\MSSQLServer\\MSSQLServer', N'DefaultLog', @DefaultPath output"
					+	"\r\n\t\t\t\t\tSELECT @DefaultPath"
					+	"\r\n\t\t\t\t\t";
					break;
				}
				case eSqlServerVersion.SQL2012:
				case eSqlServerVersion.SQL2014:
				case eSqlServerVersion.SQL2016: 
                case eSqlServerVersion.SQL2017:
                case eSqlServerVersion.SQL2019:
				case eSqlServerVersion.SQL2022:
				{
					
					// From SQL 2012 on the same folders come from SERVERPROPERTY, so no registry
					// read is needed.
					strSQLDefaultDataPath = "SELECT SERVERPROPERTY('InstanceDefaultDataPath') ";
					strSQLDefaultLogPath = "SELECT SERVERPROPERTY('InstanceDefaultLogPath') ";
					break;
				}
				default:
					throw new Exception( string.Concat( "Unknown SQL version: [", eVersion, "]." ) );
			}
			 
		}
		
		#endregion SQL for SqlConnectionManager
		
		#region DbStatus Management 
			
		/// <summary>
		/// GetSQL_TableColNamesTypes
		/// </summary>
		public static string GetSQL_TableColNamesTypes(bool blnSQL2000, string strTable, bool blnExcludeTimeStamp=true, string strDbase="")
		{
			string strSQL = "";
			// The script runs three statements in order: find the table id by name, read the table
			// description into a variable, then list the columns, so the later SELECT can repeat
			// the description on every row.
			strSQL = "DECLARE @TableID    AS INT " + Environment.NewLine 
				   + "DECLARE @TableDesc  AS VARCHAR(255) " + Environment.NewLine 
				   + "SELECT @TableID = [id] FROM SysObjects WHERE [name]='" + EscapeSqlLiteral( strTable ) + "' " + Environment.NewLine;
			
			// cast(... As Varchar) with no length takes the default length of 30, so a longer
			// description is cut to 30 characters; the TableDesc variable itself allows 255.
			strSQL +=   "SELECT @TableDesc = cast(prop.value As Varchar) " + Environment.NewLine;
			// SQL 2000 keeps table descriptions in SysProperties with type 3; later versions use
			// sys.extended_properties with class 1 and minor_id 0, meaning the table itself rather
			// than a column.
			if ( blnSQL2000 )
			{
				strSQL +=
					"FROM SysProperties prop " + Environment.NewLine
                    + "WHERE (prop.type = 3) AND (prop.ID = @TableID) AND (prop.name='MS_Description') " + Environment.NewLine;
			}
			else
			{
				strSQL += 
					"FROM sys.extended_properties prop " + Environment.NewLine
					+ "WHERE (prop.class = 1) AND (prop.minor_id = 0) AND (prop.major_id = @TableID) AND (prop.name='MS_Description') " + Environment.NewLine;
			}
			
			// One row per column of the table, with type name and length; the type join uses
			// xusertype so user-defined types appear under their own name.
			strSQL +=   
				"SELECT obj.name AS TableName, @TableDesc AS TableDescription, col.name AS ColName, typ.name AS ColType, prop.value AS ColDescription, col.length AS Length, col.isnullable As Nullable " + Environment.NewLine
				+ "FROM SysObjects obj INNER JOIN SysColumns col ON obj.ID = col.ID " + Environment.NewLine
				+ "INNER JOIN SysTypes typ ON col.xtype = typ.xusertype " + Environment.NewLine;

			// The LEFT JOIN keeps columns without a description, and the IS NULL test in the WHERE
			// clause lets those rows through while limiting described ones to MS_Description.
			if ( blnSQL2000 )
			{
				strSQL += 
					 "LEFT OUTER JOIN SysProperties prop ON obj.id=prop.id AND col.colid=prop.smallid " + Environment.NewLine
					+ "WHERE obj.name='" + EscapeSqlLiteral( strTable ) + "' AND obj.xtype='u' " + Environment.NewLine
					+ "AND (prop.type IS NULL OR (prop.type=4 AND prop.name='MS_Description')) " + Environment.NewLine;
			}
			else
			{
				strSQL +=  
					 "LEFT OUTER JOIN sys.extended_properties prop ON (prop.class = 1) AND (prop.major_id = obj.id) AND (prop.minor_id = col.colid) " + Environment.NewLine
					+ "WHERE obj.name='" + EscapeSqlLiteral( strTable ) + "' AND obj.xtype='u' " + Environment.NewLine
					+ "AND (prop.class IS NULL OR (prop.class=1 AND prop.name='MS_Description')) " + Environment.NewLine;
			}
			// The filter named by blnExcludeTimeStamp drops columns whose xtype is 189; it is
			// appended after the last WHERE condition, so it joins that clause with AND.
			if ( blnExcludeTimeStamp )
			{
				strSQL += " AND col.xtype<>189";
			}
			
			// A non-empty strDbase turns each catalog table name into a three-part name such as
			// Shop..SysObjects, so the query reads another database; sys.extended_properties is
			// not rewritten and keeps reading the current database.
			if ( strDbase.Length > 0 )
			{
				strSQL = Strs.Replace ( strSQL, "SysForeignKeys", strDbase + "..SysForeignKeys", 0 );
				strSQL = Strs.Replace ( strSQL, "SysObjects", strDbase + "..SysObjects", 0 );
				strSQL = Strs.Replace ( strSQL, "SysColumns", strDbase + "..SysColumns", 0 );
				strSQL = Strs.Replace ( strSQL, "SysTypes", strDbase + "..SysTypes", 0 );
				strSQL = Strs.Replace ( strSQL, "SysProperties", strDbase + "..SysProperties", 0 );
			}
			return strSQL;
		}

		
		/// <summary>
		/// GetSQL_TablePkColNamesTypes
		/// </summary>
		public static string GetSQL_TablePkColNamesTypes(bool blnSQL2000, string strTable, string strDbase="")
		{
			string strSQL = "";
			// The table name is stored once in @TableName and reused both for the lookups and as
			// the TableName column of every row.
			strSQL = "DECLARE @TableName AS NVARCHAR(255) " + Environment.NewLine 
				+ "DECLARE @PkName    AS NVARCHAR(255) " + Environment.NewLine 
				+ "DECLARE @TableID   AS INT " + Environment.NewLine 
				+ "DECLARE @TableDesc AS VARCHAR(255) " + Environment.NewLine 
				+ "DECLARE @TablePkID AS INT " + Environment.NewLine 
				+ "DECLARE @PkIndex   AS INT" + Environment.NewLine 
				+ "SELECT @TableName = '" + EscapeSqlLiteral( strTable ) +"' " + Environment.NewLine;
			// The primary key is found as the SysObjects row of xtype PK whose parent is the
			// table; its name is then used to find the matching index in SysIndexes.
			strSQL += "SELECT @TableID = [ID] " + Environment.NewLine
				+ "FROM SysObjects WHERE [name]=@TableName AND xtype='u' " + Environment.NewLine
				+ "-- PRINT 'Table: ' + @TableName + ', ID=' + cast(isnull(@TableID,0) as varchar) " + Environment.NewLine
				+ "SELECT @TablePkID = [ID], @PkName = [name] " + Environment.NewLine 
				+ "FROM SysObjects WHERE parent_obj=@TableID AND xtype='PK' " + Environment.NewLine;

			// The table description lookup follows the same version split as the column builder
			// above.
			if ( blnSQL2000 )
			{
				strSQL += "SELECT @TableDesc = cast(prop.value As Varchar) " + Environment.NewLine
					+ "FROM SysProperties prop " + Environment.NewLine
					+ "WHERE ((prop.type = 3) AND (prop.name='MS_Description')) " + Environment.NewLine
					+ "AND (ID = @TableID) " + Environment.NewLine;
			}
			else
			{
				strSQL += "SELECT @TableDesc = cast(prop.value As Varchar) " + Environment.NewLine
					+ "FROM sys.extended_properties prop " + Environment.NewLine
					+ "WHERE (prop.class = 1) AND (prop.minor_id = 0) AND (prop.major_id = @TableID) AND (prop.name='MS_Description') " + Environment.NewLine;
			}
			// Key columns come from SysIndexKeys for the primary key index and are ordered by
			// KeyNo, so a composite key comes back in key order; a table with no primary key
			// leaves @PkIndex NULL and the query returns no rows.
			strSQL += "SELECT @PkIndex = IndId " + Environment.NewLine 
					+ "FROM SysIndexes WHERE [ID]=@TableID AND [name]=@PkName " + Environment.NewLine
				+ "-- PRINT 'Table PK Name: ' + @PkName +  ', ID: ' + cast(isnull(@TablePkID,0) as varchar) + ', PK Index within Table Indexes: ' + cast(isnull(@PkIndex,0) as varchar) " + Environment.NewLine 
				+ "SELECT @TableName As TableName, @TableDesc As TableDescription, col.name As ColName, typ.name AS ColType, prop.value AS ColDescription, col.length AS Length, col.isnullable As Nullable " + Environment.NewLine
				+ "FROM SysIndexKeys k " + Environment.NewLine
				+ "INNER JOIN SysColumns col ON k.ID=col.ID " + Environment.NewLine
				+ "INNER JOIN SysTypes typ ON col.xtype = typ.xusertype " + Environment.NewLine;
			// Column descriptions are joined the same way as in GetSQL_TableColNamesTypes, keeping
			// undescribed key columns through the IS NULL branch.
			if ( blnSQL2000 )
			{
				strSQL += 
					 "LEFT OUTER JOIN SysProperties prop ON @TableID=prop.id AND col.colid=prop.smallid " + Environment.NewLine
					+ "WHERE k.[ID]=@TableID AND k.IndId=@PkIndex " + Environment.NewLine
					+ "AND col.[ID]=@TableID AND k.ColId=col.ColId " + Environment.NewLine
					+ "AND (prop.type IS NULL OR (prop.type=4 AND prop.name='MS_Description')) " + Environment.NewLine
					+ "ORDER BY k.KeyNo ";
			}
			else
			{
				strSQL += 
					    "LEFT OUTER JOIN sys.extended_properties prop ON (prop.class = 1) AND (prop.major_id = @TableID) AND (prop.minor_id = col.colid) " + Environment.NewLine
					+ "WHERE k.[ID]=@TableID AND k.IndId=@PkIndex " + Environment.NewLine
					+ "AND col.[ID]=@TableID AND k.ColId=col.ColId " + Environment.NewLine
					+ "AND (prop.class IS NULL OR (prop.class=1 AND prop.name='MS_Description')) " + Environment.NewLine
					+ "ORDER BY k.KeyNo ";
			}
			
			// SysIndexes and SysIndexKeys are rewritten as well, since this query reads the key
			// tables; each replacement works on a distinct name, so the order does not matter.
			if ( strDbase.Length > 0 )
			{
				strSQL = Strs.Replace ( strSQL, "SysIndexes", strDbase + "..SysIndexes", 0 );
				strSQL = Strs.Replace ( strSQL, "SysIndexKeys", strDbase + "..SysIndexKeys", 0 );
				strSQL = Strs.Replace ( strSQL, "SysForeignKeys", strDbase + "..SysForeignKeys", 0 );
				strSQL = Strs.Replace ( strSQL, "SysObjects", strDbase + "..SysObjects", 0 );
				strSQL = Strs.Replace ( strSQL, "SysColumns", strDbase + "..SysColumns", 0 );
				strSQL = Strs.Replace ( strSQL, "SysTypes", strDbase + "..SysTypes", 0 );
				strSQL = Strs.Replace ( strSQL, "SysProperties", strDbase + "..SysProperties", 0 );
			}
			return strSQL;
		}
			
			
		/// <summary>
		/// GetSQL_TableUqColNamesTypes
		/// </summary>
		public static string GetSQL_TableUqColNamesTypes(bool blnSQL2000, string strTable, string strDbase="")
		{
			string strSQL = "";

			// The unique constraint is the SysObjects row of xtype UQ under the table; if the
			// table has several, the variable assignment keeps a single one of them, so only one
			// constraint's columns are returned.
			strSQL = "DECLARE @TableID    AS INT " + Environment.NewLine 
                + "DECLARE @TableDesc  AS VARCHAR(255) " + Environment.NewLine 
                + "DECLARE @UniqueID   AS INT " + Environment.NewLine 
				+ "DECLARE @UniqueName AS NVARCHAR(255) " + Environment.NewLine 
				+ "SELECT @TableID = [id] FROM SysObjects WHERE [name]='" + EscapeSqlLiteral( strTable ) + "' " + Environment.NewLine 
				+ "SELECT @UniqueID=[ID], @UniqueName=[name] " + Environment.NewLine 
				+ "FROM SysObjects " + Environment.NewLine 
				+ "WHERE parent_obj=@TableID AND xtype='UQ' " + Environment.NewLine 
				+ "-- PRINT '@UniqueID=' + cast(isnull(@UniqueID,'') as varchar) + '; @UniqueName=' + isnull(@UniqueName,'') " + Environment.NewLine;

			if ( blnSQL2000 )
			{
				strSQL += "SELECT @TableDesc = cast(prop.value As Varchar) " + Environment.NewLine
					+ "FROM SysProperties prop " + Environment.NewLine
					+ "WHERE ((prop.type = 3) AND (prop.name='MS_Description')) " + Environment.NewLine
					+ "AND (ID = @TableID) " + Environment.NewLine;
			}
			else
			{
				strSQL += "SELECT @TableDesc = cast(prop.value As Varchar) " + Environment.NewLine
					+ "FROM sys.extended_properties prop " + Environment.NewLine
					+ "WHERE (prop.class = 1) AND (prop.minor_id = 0) AND (prop.major_id = @TableID) AND (prop.name='MS_Description') " + Environment.NewLine;
			}

			// The index id is found by the constraint name alone; with no unique constraint
			// @UniqueName is NULL, @Indid stays NULL and the final query returns no rows.
			strSQL += "DECLARE @Indid AS INT " + Environment.NewLine 
			+ "SELECT @Indid=[indid] " + Environment.NewLine 
				+ "FROM SysIndexes " + Environment.NewLine 
				+ "WHERE [name]=@UniqueName " + Environment.NewLine 
				+ "-- PRINT '@Indid=' + cast(isnull(@Indid,0) as varchar) " + Environment.NewLine;

			// The table name is written into the result as a literal; column rows follow KeyNo
			// order as in the primary key builder.
			strSQL += "SELECT '" + EscapeSqlLiteral( strTable ) + "' As TableName, @TableDesc As TableDescription, col.name As ColName, typ.name AS ColType, prop.value AS ColDescription, col.length AS Length, col.isnullable As Nullable  " + Environment.NewLine
				+ "FROM SysIndexKeys k INNER JOIN SysColumns col ON k.ID=col.ID " + Environment.NewLine
				+ "INNER JOIN SysTypes typ ON col.xtype = typ.xusertype " + Environment.NewLine;
				
			if ( blnSQL2000 )
			{
				strSQL += 
					 "LEFT OUTER JOIN SysProperties prop ON @TableID=prop.id AND col.colid=prop.smallid " + Environment.NewLine
					+ "WHERE k.[ID]=@TableID AND k.IndId=@Indid " + Environment.NewLine
					+ "AND col.[ID]=@TableID AND k.ColId=col.ColId " + Environment.NewLine
					+ "AND (prop.type IS NULL OR (prop.type=4 AND prop.name='MS_Description')) " + Environment.NewLine
					+ "ORDER BY k.KeyNo ";
			}
			else
			{
				strSQL += 
					  "LEFT OUTER JOIN sys.extended_properties prop ON (prop.class = 1) AND (prop.major_id = @TableID) AND (prop.minor_id = col.colid) " + Environment.NewLine
					+ "WHERE k.[ID]=@TableID AND k.IndId=@Indid " + Environment.NewLine
					+ "AND col.[ID]=@TableID AND k.ColId=col.ColId " + Environment.NewLine
					+ "AND (prop.class IS NULL OR (prop.class=1 AND prop.name='MS_Description')) " + Environment.NewLine
					+ "ORDER BY k.KeyNo ";
			}
			
			// The same three-part rewriting as the other catalog builders, covering the index
			// tables this query uses.
			if ( strDbase.Length > 0 )
			{
				strSQL = Strs.Replace ( strSQL, "SysIndexes", strDbase + "..SysIndexes", 0 );
				strSQL = Strs.Replace ( strSQL, "SysIndexKeys", strDbase + "..SysIndexKeys", 0 );
				strSQL = Strs.Replace ( strSQL, "SysForeignKeys", strDbase + "..SysForeignKeys", 0 );
				strSQL = Strs.Replace ( strSQL, "SysObjects", strDbase + "..SysObjects", 0 );
				strSQL = Strs.Replace ( strSQL, "SysColumns", strDbase + "..SysColumns", 0 );
				strSQL = Strs.Replace ( strSQL, "SysTypes", strDbase + "..SysTypes", 0 );
				strSQL = Strs.Replace ( strSQL, "SysProperties", strDbase + "..SysProperties", 0 );
			}
			return strSQL;
		}
			
		
		/// <summary>
		/// GetSQL_ChildTableFkColNamesTypes
		/// </summary>
		public static string GetSQL_ChildTableFkColNamesTypes(bool blnSQL2000, string strTableChild, string strDbase="")
		{
			// Lists foreign key columns of the child table: SysForeignKeys pairs each referencing
			// column (fkeyid, fkey) with the referenced one (rkeyid, rkey).
			string strSQL = "DECLARE @TableID    AS INT " + Environment.NewLine 
			    + "DECLARE @TableDesc  AS VARCHAR(255) " + Environment.NewLine 
			    + "SELECT @TableID = [id] FROM SysObjects WHERE [name]='" + EscapeSqlLiteral( strTableChild ) + "' " + Environment.NewLine;

			if ( blnSQL2000 )
			{
				strSQL += "SELECT @TableDesc = cast(prop.value As Varchar) " + Environment.NewLine
					+ "FROM SysProperties prop " + Environment.NewLine
					+ "WHERE ((prop.type = 3) AND (prop.name='MS_Description')) " + Environment.NewLine
					+ "AND (ID = @TableID) " + Environment.NewLine;
			}
			else
			{
				strSQL += "SELECT @TableDesc = cast(prop.value As Varchar) " + Environment.NewLine
					+ "FROM sys.extended_properties prop " + Environment.NewLine
					+ "WHERE (prop.class = 1) AND (prop.minor_id = 0) AND (prop.major_id = @TableID) AND (prop.name='MS_Description') " + Environment.NewLine;
			}
			// Master is the referenced side and Child the referencing side, both limited to user
			// tables; name, type, length and nullability come from the child column, while
			// TableName holds the referenced table, and fk.name gives the constraint.
			strSQL += "-- " + Environment.NewLine 
				+ "SELECT Master.TableName TableName, @TableDesc As TableDescription, Child.ColumnName ColName, Types.name ColType, prop.value AS ColDescription, Child.length AS Length, Child.isnullable As Nullable, fk.name AS FKname " + Environment.NewLine
				+ "FROM SysForeignKeys k JOIN " + Environment.NewLine
				+ "( " + Environment.NewLine
				+ "    SELECT obj.Name tablename, obj.id, col.name columnname, col.colid, col.xtype " + Environment.NewLine
				+ "    FROM SysObjects obj JOIN SysColumns col ON obj.id = col.id " + Environment.NewLine
				+ "    WHERE obj.xtype = 'U' " + Environment.NewLine
				+ ") " + Environment.NewLine
				+ "Master ON k.rkeyID = Master.ID AND k.rkey = Master.colid " + Environment.NewLine
				+ "INNER JOIN " + Environment.NewLine
				+ "( " + Environment.NewLine
				+ "    SELECT obj.Name tablename, obj.id, col.name columnname, col.colid, col.xtype, col.length, col.isnullable " + Environment.NewLine
				+ "    FROM SysObjects obj JOIN SysColumns col ON obj.id = col.id " + Environment.NewLine
				+ "    WHERE obj.xtype = 'U' " + Environment.NewLine
				+ ") " + Environment.NewLine
				+ "Child ON k.fkeyID = Child.ID AND k.fkey = Child.colid " + Environment.NewLine
				+ "INNER JOIN SysObjects fk ON fk.id=k.constid " + Environment.NewLine
				+ "INNER JOIN SysTypes types ON Child.xtype = types.xusertype " + Environment.NewLine;
			
			// The description join is on the child column, so ColDescription describes the
			// referencing column.
			if ( blnSQL2000 )
			{
				strSQL += "LEFT OUTER JOIN SysProperties prop ON Child.id=prop.id AND Child.colid=prop.smallid " + Environment.NewLine
						+ "WHERE (prop.type IS NULL OR (prop.type=4 AND prop.name='MS_Description')) " + Environment.NewLine;
			}
			else
			{
				strSQL += "LEFT OUTER JOIN sys.extended_properties prop ON (prop.class = 1) AND (prop.major_id = Child.id) AND (prop.minor_id = Child.colid) " + Environment.NewLine
						+ "WHERE (prop.class IS NULL OR (prop.class=1 AND prop.name='MS_Description')) " + Environment.NewLine;
			}
			
			// With an empty strTableChild no table filter is added and every foreign key column in
			// the database is listed; @TableID and @TableDesc are then looked up with an empty
			// name.
			if ( strTableChild.Length > 0 )
			{
				strSQL += "AND Child.tablename = '"+ EscapeSqlLiteral( strTableChild ) + "' "+ Environment.NewLine;
			}
			// Rows are sorted by referenced table and then by child column name, not by key
			// position.
			strSQL += "ORDER BY Master.TableName, Child.ColumnName " + Environment.NewLine;
			
			// The rewrite covers SysForeignKeys here because this query reads it, turning it into
			// a three-part name as well.
			if ( strDbase.Length > 0 )
			{
				strSQL = Strs.Replace ( strSQL, "SysIndexes", strDbase + "..SysIndexes", 0 );
				strSQL = Strs.Replace ( strSQL, "SysIndexKeys", strDbase + "..SysIndexKeys", 0 );
				strSQL = Strs.Replace ( strSQL, "SysForeignKeys", strDbase + "..SysForeignKeys", 0 );
				strSQL = Strs.Replace ( strSQL, "SysObjects", strDbase + "..SysObjects", 0 );
				strSQL = Strs.Replace ( strSQL, "SysColumns", strDbase + "..SysColumns", 0 );
				strSQL = Strs.Replace ( strSQL, "SysTypes", strDbase + "..SysTypes", 0 );
				strSQL = Strs.Replace ( strSQL, "SysProperties", strDbase + "..SysProperties", 0 );
			}
			return strSQL;
		}
			
		
		/// <summary>
		/// GetSQL_ParentTableFkColNamesTypes
		/// </summary>
		public static string GetSQL_ParentTableFkColNamesTypes(bool blnSQL2000, string strTableParent, string strDbase="")
		{
			// Mirror of the child builder for the other direction: it lists columns in other
			// tables that reference the named parent table.
			string strSQL = "DECLARE @TableID    AS INT " + Environment.NewLine 
						  + "DECLARE @TableDesc  AS VARCHAR(255) " + Environment.NewLine 
						  + "SELECT @TableID = [id] FROM SysObjects WHERE [name]='" + EscapeSqlLiteral( strTableParent ) + "' " + Environment.NewLine;

			if ( blnSQL2000 )
			{
				strSQL += "SELECT @TableDesc = cast(prop.value As Varchar) " + Environment.NewLine
					+ "FROM SysProperties prop " + Environment.NewLine
					+ "WHERE ((prop.type = 3) AND (prop.name='MS_Description')) " + Environment.NewLine
					+ "AND (ID = @TableID) " + Environment.NewLine;
			}
			else
			{
				strSQL += "SELECT @TableDesc = cast(prop.value As Varchar) " + Environment.NewLine
					+ "FROM sys.extended_properties prop " + Environment.NewLine
					+ "WHERE (prop.class = 1) AND (prop.minor_id = 0) AND (prop.major_id = @TableID) AND (prop.name='MS_Description') " + Environment.NewLine;
			}
			// TableName and ColName come from the referencing (Child) side, while type, length and
			// nullability come from the referenced (Master) column and TableDescription is the
			// parent's.
			strSQL += "-- " + Environment.NewLine 
				+ "SELECT Child.TableName TableName, @TableDesc As TableDescription, Child.ColumnName ColName, Types.name ColType, prop.value AS ColDescription, Master.length AS Length, Master.isnullable As Nullable, fk.name AS FKname " + Environment.NewLine
				+ "FROM SysForeignKeys k JOIN " + Environment.NewLine
				+ "( " + Environment.NewLine
				+ "    SELECT obj.Name tablename, obj.id, col.name columnname, col.colid, col.xtype, col.length, col.isnullable  " + Environment.NewLine
				+ "    FROM SysObjects obj JOIN SysColumns col ON obj.id = col.id " + Environment.NewLine
				+ "    WHERE obj.xtype = 'U' " + Environment.NewLine
				+ ") " + Environment.NewLine
				+ "Master ON k.rkeyID = Master.ID AND k.rkey = Master.colid " + Environment.NewLine
				+ "INNER JOIN " + Environment.NewLine
				+ "( " + Environment.NewLine
				+ "    SELECT obj.Name tablename, obj.id, col.name columnname, col.colid, col.xtype " + Environment.NewLine
				+ "    FROM SysObjects obj JOIN SysColumns col ON obj.id = col.id " + Environment.NewLine
				+ "    WHERE obj.xtype = 'U' " + Environment.NewLine
				+ ") " + Environment.NewLine
				+ "Child ON k.fkeyID = Child.ID AND k.fkey = Child.colid " + Environment.NewLine
				+ "INNER JOIN SysObjects fk ON fk.id=k.constid " + Environment.NewLine
				+ "INNER JOIN SysTypes types ON Master.xtype = types.xusertype " + Environment.NewLine;

			// The description is joined on the referenced parent column, not on the referencing
			// one.
			if ( blnSQL2000 )
			{
				strSQL += "LEFT OUTER JOIN SysProperties prop ON Master.id=prop.id AND Master.colid=prop.smallid " + Environment.NewLine
						+ "WHERE (prop.type IS NULL OR (prop.type=4 AND prop.name='MS_Description')) " + Environment.NewLine;
			}
			else
			{
				strSQL += "LEFT OUTER JOIN sys.extended_properties prop ON (prop.class = 1) AND (prop.major_id = Master.id) AND (prop.minor_id = Master.colid) " + Environment.NewLine
						+ "WHERE (prop.class IS NULL OR (prop.class=1 AND prop.name='MS_Description')) " + Environment.NewLine;
			}
			// An empty strTableParent drops the filter, so every foreign key relation in the
			// database is returned.
			if ( strTableParent.Length > 0 )
			{
				strSQL += "AND Master.tablename = '" + EscapeSqlLiteral( strTableParent ) + "' " + Environment.NewLine;
			}
			strSQL += "ORDER BY Child.TableName, Master.ColumnName " + Environment.NewLine;
			
			// Same catalog rewriting as the child builder.
			if ( strDbase.Length > 0 )
			{
				strSQL = Strs.Replace ( strSQL, "SysIndexes", strDbase + "..SysIndexes", 0 );
				strSQL = Strs.Replace ( strSQL, "SysIndexKeys", strDbase + "..SysIndexKeys", 0 );
				strSQL = Strs.Replace ( strSQL, "SysForeignKeys", strDbase + "..SysForeignKeys", 0 );
				strSQL = Strs.Replace ( strSQL, "SysObjects", strDbase + "..SysObjects", 0 );
				strSQL = Strs.Replace ( strSQL, "SysColumns", strDbase + "..SysColumns", 0 );
				strSQL = Strs.Replace ( strSQL, "SysTypes", strDbase + "..SysTypes", 0 );
				strSQL = Strs.Replace ( strSQL, "SysProperties", strDbase + "..SysProperties", 0 );
			}
			return strSQL;
		}
			
		
		/// <summary>
		/// GetSQL_TblCols_PkUq
		/// </summary>
		public static string GetSQL_TblCols_PkUq( string strDbase="" )
		{
			// Returns one row per column of every user table with owner name, type, precision and
			// scale, plus PK and UQ flags of 1 or 0; the LEFT JOIN chain goes constraint object,
			// then its index by name, then the index key for this column. A table with several
			// unique constraints yields one row per constraint for each column.
			string strSQL = 
				"SELECT obj.xtype, obj.id, u.name AS username, obj.name AS objName, col.name, typ.name, col.isnullable, col.prec, col.xscale, " + Environment.NewLine
				+ "\tpk.name AS PKname, CASE WHEN pk_ik.id is NOT NULL THEN 1 ELSE 0 END AS PK, " + Environment.NewLine
				+ "\tuq.name AS UQname, CASE WHEN uq_ik.id is NOT NULL THEN 1 ELSE 0 END AS UQ " + Environment.NewLine
				+ "FROM SysObjects obj " + Environment.NewLine
				+ "INNER JOIN SysUsers u ON (obj.uid=u.uid) " + Environment.NewLine
				+ "INNER JOIN SysColumns   col ON (obj.Id=col.id) " + Environment.NewLine
				+ "INNER JOIN SysTypes     typ ON (col.xtype = typ.xusertype) " + Environment.NewLine
				+ "-- " + Environment.NewLine
				+ "LEFT  JOIN SysObjects       pk ON (pk.parent_obj=obj.id) AND (pk.xtype='PK')  " + Environment.NewLine
				+ "LEFT  JOIN SysIndexes     pk_i ON (pk_i.id=obj.id) AND (pk_i.name=pk.name)  " + Environment.NewLine
				+ "LEFT  JOIN SysIndexKeys  pk_ik ON (pk_ik.id=obj.id) AND (pk_ik.indid=pk_i.indid) AND (pk_ik.colid=col.colid) " + Environment.NewLine
				+ "-- " + Environment.NewLine
				+ "LEFT  JOIN SysObjects       uq ON (uq.parent_obj=obj.id) AND (uq.xtype='UQ')  " + Environment.NewLine
				+ "LEFT  JOIN SysIndexes     uq_i ON (uq_i.id=obj.id) AND (uq_i.name=uq.name)  " + Environment.NewLine
				+ "LEFT  JOIN SysIndexKeys  uq_ik ON (uq_ik.id=obj.id) AND (uq_ik.indid=uq_i.indid) AND (uq_ik.colid=col.colid) " + Environment.NewLine
				+ "WHERE obj.xtype='U' " + Environment.NewLine
				+ "-- and obj.name='Artigo' " + Environment.NewLine
				+ "ORDER BY u.name, obj.name, col.name " + Environment.NewLine;
				
			// SysUsers and the two index tables are added to the rewrite list because this query
			// joins them.
			if ( strDbase.Length > 0 )
			{
				strSQL = Strs.Replace ( strSQL, "SysForeignKeys", strDbase + "..SysForeignKeys", 0 );
				strSQL = Strs.Replace ( strSQL, "SysObjects", strDbase + "..SysObjects", 0 );
				strSQL = Strs.Replace ( strSQL, "SysColumns", strDbase + "..SysColumns", 0 );
				strSQL = Strs.Replace ( strSQL, "SysTypes", strDbase + "..SysTypes", 0 );
				strSQL = Strs.Replace ( strSQL, "SysUsers", strDbase + "..SysUsers", 0 );
				strSQL = Strs.Replace ( strSQL, "SysIndexes", strDbase + "..SysIndexes", 0 );
				strSQL = Strs.Replace ( strSQL, "SysIndexKeys", strDbase + "..SysIndexKeys", 0 );
			}
			
			return strSQL;
			
		}

		#endregion DbStatus Management 
			
			
		#region SQL with Databases SysAdmin
			
		/// <summary>
		/// GetSQL_ListDatabases
		/// </summary>
		public static string GetSQL_ListDatabases(eSqlServerVersion Version)
		{
			// SQL2000 and SQL2005 always throw; from SQL2008 on the same query is returned.
			switch ( Version )
			{
				case eSqlServerVersion.SQL2000:
				{
					throw new Exception( "Not tested SQL2000" );
				}
				case eSqlServerVersion.SQL2005:
				{
					throw new Exception( "Not tested SQL2005" );
				}
				case eSqlServerVersion.SQL2008:
				case eSqlServerVersion.SQL2008SR2:
				case eSqlServerVersion.SQL2012:
				case eSqlServerVersion.SQL2014:
				case eSqlServerVersion.SQL2016:
				case eSqlServerVersion.SQL2017:
				case eSqlServerVersion.SQL2019:
				case eSqlServerVersion.SQL2022:
				{
					// ORDER BY 1 sorts by the first selected column, dbid.
					return "SELECT dbid, Name, FileName FROM master.sys.sysdatabases ORDER BY 1" + Environment.NewLine;
				}
				default:
					throw new Exception( string.Concat( "Unknown SQL version: [", Version, "]." ) );
			}
		}
			
		#endregion SQL with Databases SysAdmin
		
		/// <summary>
		/// Retrieves the current SqlServers visible to this account.
		/// </summary>
		public static DataTable GetSqlServersList()
		{
			try
			{
				// SqlDataSourceEnumerator lists SQL Server instances found on the local network,
				// one row per instance with server name, instance name, clustering flag and
				// version; the result can be incomplete and can differ between calls.
				SqlDataSourceEnumerator instance = SqlDataSourceEnumerator.Instance;
				DataTable table = instance.GetDataSources();

				return table;
			}
			catch ( Exception )
			{
				throw;
			}
		}
			
	} // public class SqlServer

} // namespace
