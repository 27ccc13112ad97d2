using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography;

namespace SOLRITO.Utils.UpgradeDB
	{
	public class  Utils
		{
		/// <summary>
		/// Adds one script taken from an embedded resource, keyed by version; a version that is
		/// already in the list throws. A null list is created, which is why the list is passed by
		/// ref.
		/// </summary>
		public static void GetUpgradeSQL(Assembly              pAssy
		                                ,ref List<KeyValuePair<int, string>> pListSQL
		                                ,int                   intDbVersion
		                                ,String                strResourceName
		                                )
			{
			// Comprobar/Instanciar la lista
			if (pListSQL == null)
				pListSQL = new List<KeyValuePair<int, string>>();

			// Comprobar si ya está la version en la lista
			foreach (KeyValuePair<int, string> Col in pListSQL)
				if (Col.Key == intDbVersion)
					throw new Exception(string.Format(Globalization.UserMsg.RES_CHK_SCRIPT_ALREADY_EXISTS, intDbVersion.ToString()));

			// Cargar el script
			string strSQLs = Reflection.LoadStringResource(pAssy, strResourceName);

			KeyValuePair<int, string> pVersion = new KeyValuePair<int, string>(intDbVersion, strSQLs);
			pListSQL.Add(pVersion);
			}

		/// <summary>
		/// Base scripts run only on a database with no version row for strAppCode; upgrade scripts
		/// then run from whatever version results. So base versions should sit at or below the
		/// first upgrade version.
		/// </summary>
		public static void Upgrade(IDbConnection                pConnection
		                          ,string                       strAppCode
		                          ,List<KeyValuePair<int,string>>  pBaseSQLs         // <<------------- 2 Listas de sentencias
		                          ,List<KeyValuePair<int,string>>  pUpgradeSQLs      // <<-----------/
		                          ,List<KeyValuePair<string,string>> pVars2Escape=null
		                          ) 
			{
			// INICIO
			// INICIO (PASO 1): si la BBDD es nueva, meter el script base
			if ( pBaseSQLs!=null && pBaseSQLs.Count>0 )
				{
				UpgradeDb pUpgDb = new UpgradeDb(strAppCode,pBaseSQLs,pConnection,pVars2Escape);
				pUpgDb.CreateVersionTable();

				// Si la sentencia devuelve 0, no hay fila de versión, meter sentencias base y crear la fila de versión.
				if ( pUpgDb.GetCurrentVersion(null)==0 )
					pUpgDb.UpgradeAll();

				pUpgDb = null;
				}

			// INICIO (PASO 2): Aplicar actualizaciones
			if ( pUpgradeSQLs!=null && pUpgradeSQLs.Count>0 )
				{
				new UpgradeDb(strAppCode,pUpgradeSQLs,pConnection,pVars2Escape).UpgradeAll();
				}
			}                      
		}
	}
