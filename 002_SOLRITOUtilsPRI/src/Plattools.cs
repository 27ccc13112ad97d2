/*
 * Wraps ERP platform services for temporary-table cleanup and licensing queries. Temporary tables
 * are removed through a late-bound call on the engine's platform object. Licensing looks up the
 * current user and passes the work to a fuller GetLicenseData overload, keeping only the
 * pipe-separated module text.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using SOLRITO.Utils;
using SOLRITO.Utils.PRI;

namespace SOLRITO.Utils.PRI
{
    public partial class Plat
    {
        #region Temporary Tables
        public partial class PltDbTempTables
        {
            /// <summary>
            /// Destroys a temporary table.
            /// </summary>
            /// <param name="TableName"></param>
            public void DestroyTable(string TableName)
            {
                // Dynamic binding means a missing member on the platform object fails only at run
                // time.
                dynamic oee = EngineERP.Plataforma;
                oee.TabelasTemporarias.DestroiTabela(TableName);
            }
        }
        #endregion

        #region LICENSING

        /// <summary>
        /// Licencingd environent object
        /// </summary>
        public partial class PltLicensing
        {
            private PRImotor EngineERP;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="Engine"></param>
            public PltLicensing(PRImotor Engine)
            {
                // GetLicenseData dereferences this engine, so passing null makes later calls
                // throw.
                this.EngineERP = Engine;
            }

            /// <summary>
            /// Gets allowed modules
            /// </summary>
            /// <param name="pSubModulosLic"></param>
            /// <param name="pModulesUser"></param>
            /// <returns></returns>
            public bool GetLicenseData(ref BaseFields pSubModulosLic, ref List<string> pModulesUser)
            {
                string username = this.EngineERP.PriUsername();
                string strModulos = "", strModulosUser = "", strLicChangedDate = "";
                // Conv.FBool turns the overload's result into a bool; the date and per-user
                // strings are not read afterwards.
                bool _return = Conv.FBool(GetLicenseData(username, ref pSubModulosLic, ref strModulos, ref strModulosUser, ref strLicChangedDate));
                // The caller's list reference is replaced by the split result.
                pModulesUser = Strs.Split2List(strModulos, "|", -1);
                return _return;
            }

        #endregion
        }
    }
}
