/*
 * Brings a database up to a target version by running versioned SQL scripts, and records the
 * reached version per application code in a PLT_DbVersions table. UpgradeAll drives the process:
 * it creates the version table if needed, reads the current version once, and calls Upgrade for
 * every script whose key is above it. Upgrade substitutes EscapeVars into the script, splits it
 * into statements, and runs them and the version update in one transaction, rolling back on
 * failure. Events report progress on two levels: Total1/Value1 for scripts and Total2/Value2 for
 * statements inside the current script.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Resources;
using SOLRITO.Utils.Globalization;

namespace SOLRITO.Utils.UpgradeDB
	{
	public class UpgradeDb : IDisposable
		{
		public const string GET_VERSION_SQL           ="SELECT VersionDB FROM PLT_DbVersions WHERE Application=@1@ ";
		public const string SET_VERSION_SQL           =@"
            IF EXISTS (SELECT VersionDB FROM PLT_DbVersions WHERE Application=@1@ ) 
                UPDATE PLT_DbVersions SET VersionDB= @2@, UpgradeDate= getdate() WHERE Application=@1@ 
            ELSE 
                INSERT INTO PLT_DbVersions ( Application, VersionDB, UpgradeDate ) 
                SELECT @1@, @2@, getdate() 
            ";
		/// <summary>
		/// The sysobjects guard lets this run on every upgrade: the table is created only when no
		/// user table of that name exists. Application is the clustered primary key.
		/// </summary>
		public const string CREATE_VERSION_TABLE_SQL  =@"
            IF NOT EXISTS ( SELECT ID FROM sysobjects WHERE (xtype='U') AND (name='PLT_DbVersions') )
            BEGIN
                CREATE TABLE[dbo].[PLT_DbVersions] ( 
            		[Application] [varchar](20) NOT NULL, 
            		[VersionDB]   [int]         NOT NULL, 
            		[UpgradeDate] [datetime]        NULL, 
            	CONSTRAINT [PLT_DbVersions_PK] PRIMARY KEY CLUSTERED 
            	( 
                   [Application] Asc 
            	)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] 
            	) ON [PRIMARY] 
            END
            ";

		public delegate void EvtDbUpgrade_BeginEventHandler();
		public event EvtDbUpgrade_BeginEventHandler EvtDbUpgrade_Begin;
		public delegate void EvtDbUpgrade_EndEventHandler();
		public event EvtDbUpgrade_EndEventHandler EvtDbUpgrade_End;
		public delegate void EvtDbUpgrade_Title1EventHandler(string strTitle);
		public event EvtDbUpgrade_Title1EventHandler EvtDbUpgrade_Title1;
		public delegate void EvtDbUpgrade_Title2EventHandler(string strTitle);
		public event EvtDbUpgrade_Title2EventHandler EvtDbUpgrade_Title2;
		public delegate void EvtDbUpgrade_Total1EventHandler(int intTotal);
		public event EvtDbUpgrade_Total1EventHandler EvtDbUpgrade_Total1;
		public delegate void EvtDbUpgrade_Total2EventHandler(int intTotal);
		public event EvtDbUpgrade_Total2EventHandler EvtDbUpgrade_Total2;
		public delegate void EvtDbUpgrade_Value1EventHandler(int intValue);
		public event EvtDbUpgrade_Value1EventHandler EvtDbUpgrade_Value1;
		public delegate void EvtDbUpgrade_Value2EventHandler(int intValue);
		public event EvtDbUpgrade_Value2EventHandler EvtDbUpgrade_Value2;


		public string                                        AppCode { get; set; }
		public List<KeyValuePair<int,string>>                UpgradeScripts { get; set; }
		public List<KeyValuePair<string,string>>             EscapeVars { get; set; }
		public IDbConnection                                 DBConn { get; set; }
		public string                                        ScriptGetVersionSQL { get; set; }
		public string                                        ScriptSetVersionSQL { get; set; }
		public string                                        ScriptCreateTableVersionSQL { get; set; }
		/// <summary>
		/// Passed unchanged to every DbConnections call; CommonConstructor sets it to 0.
		/// </summary>
		public int                                           DbCommandTimeout { get; set; }

		public UpgradeDb()                        {CommonConstructor(); }
		public UpgradeDb(string strAppCode
		                ,List<KeyValuePair<int,string>> pUpgradeScripts
		                ,IDbConnection pDBConnection
		                ,List<KeyValuePair<string,string>> pEscapeVars = null
		                )
			{
			AppCode = strAppCode;
			UpgradeScripts = pUpgradeScripts;
			// CommonConstructor resets EscapeVars to null, so EscapeVars has to be assigned after
			// this call or pEscapeVars would be lost.
			CommonConstructor();
			EscapeVars = pEscapeVars;
			DBConn = pDBConnection;
			}

		private void CommonConstructor()
			{
			DbCommandTimeout = 0;
			ScriptGetVersionSQL = GET_VERSION_SQL;
			ScriptSetVersionSQL = SET_VERSION_SQL;
			ScriptCreateTableVersionSQL = CREATE_VERSION_TABLE_SQL;
			EscapeVars = null;
			}

		public void SetupRes(string strCulture)
			{
			// Este procedimiento debe recibir el CULTURE ya limpio.
			Resources.Culture = Resources.GetInvariantLanguageCode(strCulture);
			}


		private void ExecuteNonQuery(string strSQL
		                            ,IDbTransaction pTran
		                            )
			{
			// Como son sentencias de actualizacion no hace falta el Thread para evitar el cuelgue de la aplicacion por timeout.
			DbConnections.ExecuteNonQuery( DBConn, strSQL , pTran, DbCommandTimeout);
			}

		private object ExecuteQueryReturnScalar( string strSQL
		                                       , IDbTransaction pTran
		                                       )
			{
			// Como son sentencias de actualizacion no hace falta el Thread para evitar el cuelgue de la aplicacion por timeout.
			return DbConnections.ExecuteQueryReturnScalar( DBConn, strSQL , pTran, false, DbCommandTimeout);
			}

		private DataTable ExecuteQueryReturnDT( string strSQL
		                                      , IDbTransaction pTran
		                                      )
			{
			// Como son sentencias de actualizacion no hace falta el Thread para evitar el cuelgue de la aplicacion por timeout.
			// Hay que pasar un nombre de conjunto.
			string strNomConj = Guid.NewGuid().ToString() ;
			return DbConnections.ExecuteQueryReturnDT( DBConn, strNomConj, strSQL, pTran, DbCommandTimeout);
			}

		private IDbTransaction BeginTransaction()
			{
			return DBConn.BeginTransaction() ;
			}

		private void CommitTransaction( IDbTransaction pTran )
			{
			pTran.Commit() ;
			}

		private void RollbackTransaction( IDbTransaction pTran )
			{
			pTran.Rollback() ;
			}

		public void CreateVersionTable()
			{
			string strSQL = ScriptCreateTableVersionSQL.FStr();
			try
				{
				// Runs with no transaction, so the table exists before UpgradeAll opens any
				// transaction.
				ExecuteNonQuery( strSQL, null ) ;
				}
			catch(Exception)
				{
				throw;
				}
			}

		public int GetCurrentVersion(IDbTransaction pTran)
			{
			string   strSQL = ScriptGetVersionSQL.FStr() ;
			try
				{
				strSQL = Sql.FormatSql( strSQL, true, "@" , false , AppCode );
				DataTable pDT = ExecuteQueryReturnDT( strSQL, pTran ) ;
				// No row for AppCode counts as version 0, so on a fresh database every script with
				// a key above 0 is applied.
				if ( pDT.Rows.Count == 0 )
					return 0;
				else
					return pDT.Rows[0][0].FInt() ;
				}
			catch( Exception )
				{
				throw ;
				}
			}

		public void UpdateCurrentVersion( IDbTransaction pTran, int intDbVersion  )
			{
			string strSQL = ScriptSetVersionSQL.FStr() ;
			try
				{
				strSQL = Sql.FormatSql( strSQL, true, "@" , false , AppCode , intDbVersion  );
				ExecuteNonQuery( strSQL, pTran ) ;
				}
			catch( Exception )
				{
				throw ;
				}
			}

		public string PrepareUpgradeSQL(string strUpgradeSQL
		                               ,List<KeyValuePair<string,string>> pEscapeVars
		                               )
			{
			return Sql.EscapeVarsSQL( strUpgradeSQL, pEscapeVars ) ;
			}

		public void Upgrade(string strUpgradeSQL
		                   ,int    intVersion
		                   )
			{
			string      strSQLs = "";
			IDbTransaction  pTran    = null ;

			// Sustituir las variables de sistema.
			strSQLs = PrepareUpgradeSQL(strUpgradeSQL, EscapeVars);
			// An empty result skips the transaction entirely, and the version row is not moved to
			// intVersion.
			if(strSQLs.Length == 0)
				return ;

			// Read before the try so the error message can name the database.
			string strDataBase = DBConn.Database;

			try
				{
				// PASO2: Ejecutar el script --------------------------------
				pTran = BeginTransaction() ;

				// Ejecutar las sentencias de forma individual.
				List<string> lstSQLs = Sql.SplitScriptSQL(strSQLs);
				// Total2 counts every piece SplitScriptSQL returns, including blank ones the loop
				// skips, so Value2 can jump: with pieces [a, blank, c] it reports 1 then 3 of 3.
				// Value2 is raised before each statement runs, so a failing statement is the last
				// one reported.
				if (EvtDbUpgrade_Total2 != null)
					EvtDbUpgrade_Total2(lstSQLs.Count);

				for (int intI = 0; intI <= lstSQLs.Count - 1; ++intI)
					{
					string strSQL = lstSQLs[intI].FStr();
					strSQL = strSQL.Trim();
					if (strSQL.Length > 0)
					{
						if (EvtDbUpgrade_Value2 != null)
							EvtDbUpgrade_Value2(intI+1);

							ExecuteNonQuery(strSQL, pTran);
						}
					}

				// PASO3: Subir la versión -----------------------------------
				UpdateCurrentVersion( pTran, intVersion ) ;

				// PASO4: Commit y Añadir registro en tabla versiones
				CommitTransaction(pTran) ;
				}
			catch(Exception e)
				{
				// Rolling back undoes both the statements already run and the version update, so
				// the version row keeps the previous version; the original exception is kept as
				// InnerException.
				if (pTran != null)
					RollbackTransaction( pTran ) ;
				throw new Exception(string.Format(UserMsg.RES_ERR_UPGRADE, strDataBase, AppCode, intVersion.ToString()), e);
				}
			}

		public virtual bool UpgradeAll()
			{
			bool blnSomethingDone = false ;

			// Returns false without raising any event when there is nothing to apply; a null
			// connection is checked next and throws before Begin.
			if ( UpgradeScripts == null || UpgradeScripts.Count == 0 )
				return false;

			// 0. Determinar si la conexión es válida.
			if ( DBConn == null )
				throw new ExpectedException(UserMsg.RES_CHK_DBCONNECTION_NULL);

			// End is raised in the finally for every run that reaches this try, whether it
			// succeeds or throws.
			try
				{
				string DataBaseName = DBConn.Database;

				if (EvtDbUpgrade_Begin != null)
					EvtDbUpgrade_Begin(  );

				if (EvtDbUpgrade_Title1 != null)
					EvtDbUpgrade_Title1(UserMsg.RES_DB_UPGRADE + ": "+ DataBaseName);

				if (EvtDbUpgrade_Total1 != null)
					EvtDbUpgrade_Total1(UpgradeScripts.Count);

				if (EvtDbUpgrade_Total2 != null)
					EvtDbUpgrade_Total2(0);

				// 2. Asegurar la correcta ubicación de la tabla de versiones.
				CreateVersionTable();
				// Read once, outside any transaction, and not refreshed in the loop, so scripts
				// run in list order and the keys need to be ascending. With current version 3 and
				// keys [1,2,3,4,5], only 4 and 5 run.
				int intCurrentVersion = GetCurrentVersion(null);

				// 3. For de las versiones menores a la actual va incrementando.
				for (int intUpd = 0; intUpd <= UpgradeScripts.Count - 1; ++intUpd)
					{
					int intNewVersion = UpgradeScripts[intUpd].Key.FInt() ;
					if (intNewVersion > intCurrentVersion)
						{
						string strSQLs = UpgradeScripts[intUpd].Value;

						if (EvtDbUpgrade_Title2 != null)
							EvtDbUpgrade_Title2(UserMsg.RES_DB_UPGRADE + ": "+ intNewVersion.ToString());

						// Value1 is the position in the list, not a count of applied scripts: in
						// the example above it reports 4 and then 5 out of a Total1 of 5.
						if (EvtDbUpgrade_Value1 != null)
							EvtDbUpgrade_Value1(intUpd+1);

						if (EvtDbUpgrade_Value2 != null)
							EvtDbUpgrade_Value2(0);

						// Each script commits on its own, so if script 5 fails after 4 has
						// committed, the database stays at version 4 and the exception propagates.
						Upgrade(strSQLs, intNewVersion );
						blnSomethingDone = true ;
						}
					}

				return blnSomethingDone;

				}
			catch(Exception)
				{
				throw ;
				}
			finally
				{
				if (EvtDbUpgrade_End != null)
					EvtDbUpgrade_End();
				}
			}

		#region IDisposable Support
		private bool disposedValue = false;

		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					// Only the reference is dropped; the connection is neither closed nor disposed
					// here, so the caller that supplied it stays responsible for it.
					DBConn = null;
				}
			}
			disposedValue = true;
		}

		public void Dispose()
		{
			Dispose(true);
		}
		#endregion
		}
	}
