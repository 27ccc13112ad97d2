/*
 * Opens and closes an ERP session for PRImotor. AbrePlataformaMotor opens the platform alone, and
 * AbrePlataformaEmpresa also opens a company with user credentials. Both create the platform
 * objects by version-suffixed class names and store the platform line and version in fields.
 * OpenCompanyCommon reads those fields, which the Abre methods set, to find the application path
 * and the database parameters. It then builds the company connection string and creates the helper
 * engines over this instance. CloseCompany closes the database connection and the company,
 * disposes the platform objects and clears the references.
 */
using System;
using static SOLRITO.Utils.PRI.Plat;

namespace SOLRITO.Utils.PRI
{
    public partial class PRImotor
    {
        #region Metodos Publicos


        /// <summary>
        /// OpenCompanyBSO runs first. Plataforma takes pPLT only if that call returns, so a failure
        /// rethrows and leaves the earlier Plataforma in place.
        /// </summary>
        public void OpenCompany(Object pPLT, dynamic pBSO)
        {

            try
            {
                OpenCompanyBSO(pBSO);
                this.Plataforma = pPLT;
            }
            catch (Exception)
            {
                throw;
            }

        }

        private void OpenCompanyCommon(string strInstance, string strCompany)
        {
            try
            {

                // Depends on ERP_VERSION and _strPlatLine from an earlier platform open.
                PathPrimaveraApl = SOLRITO.Utils.PRI.Plat.PltRegistryPrimavera.DaPercursoAPL(ERP_VERSION, this._strPlatLine, strInstance, "ADM");

                // These locals start empty and are filled by ref from the stored platform line,
                // instance and version.
                Int32 eTipoEngine = 0;
                string strDBServer = "";
                string strDBUser = "";
                string strDBPassword = "";

                GetParamsConnectionDB(Conv.FInt(this._strPlatLine),strInstance, ERP_VERSION,ref strDBServer, ref strDBUser, ref strDBPassword, ref eTipoEngine);

                // The database name is "PRI" followed by the company code, so company "DEMO" gives
                // "PRIDEMO".
                this.ConnStringPRI = Sql.BuildConnStr(Sql.eDbConnectionType.DbConnectionODBC, strDBServer, "PRI" + strCompany, strDBUser, strDBPassword);

                // Created after ConnStringPRI is set, each helper receives this PRImotor.
                this.Plat = new Plat(this);
                Context = new HelpersContext(this);
                License = new HelpersLicense(this);
                EngineTAB = new HelpersTAB(this);
                EngineCBL = new HelpersCBL(this);
                EngineCNO = new HelpersCNO(this);
                EngineEAP = new HelpersEAP(this);
                EngineGCP = new HelpersGCP(this);
                EngineGPR = new HelpersGPR(this);
                EngineRHP = new HelpersRHP(this);

            }
            catch (Exception)
            {
                throw;
            }
        }

        public void CloseCompany()
        {

            try
            {
                // PRImotor's own connection to the company database closes with the company; a
                // transaction left open on it is dropped, and later commands find no company.
                DbConnections.CloseConn(_dbConn);
                _dbConn = null;
                _dbTrn = null;
                // The connection is closed and its fields cleared before the company itself is
                // closed.
                ConnStringPRI = null;

                // The company must be closed while BSO is still referenced, before BSO is disposed
                // and set to null.
                BSO.FechaEmpresaTrabalho();

                // Dispose is called only when the type check passes for the object's runtime type.
                if (Reflection.IsAssignableFrom(BSO.GetType(), typeof(IDisposable))) ((IDisposable)BSO).Dispose();

                // Plataforma is null-checked first because a motor may have been opened without a
                // platform object.
                if (Plataforma != null && Reflection.IsAssignableFrom(Plataforma.GetType(), typeof(IDisposable))) ((IDisposable)Plataforma).Dispose();

                // The references are cleared so that closed objects are not reached through this
                // instance.
                BSO = null;
                Plataforma = null;
                Context = null;
                License = null;
                EngineTAB = null;
                EngineCBL = null;
                EngineCNO = null;
                EngineGCP = null;
                EngineRHP = null;

            }
            catch (Exception)
            {
            }

        }

        private string Compute_ERP_VERSION(string strName)
        {
            try
            {
                // The version comes from the last five characters of the name. A name ending in
                // "V10.00" gives "10.00" and returns "100"; any other ending throws.
                strName = Strs.SubString(strName,strName.Length - 5, 5);
                if (strName.IndexOf("10.00") >= 0) 
                    return "100";
               else
                    throw new Exception(string.Format("Unknown ERP version: [{0}]", strName));
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Opens the platform for line eLine without opening any company.
        /// </summary>
        public void AbrePlataformaMotor(PltEmulate.EnumTipoPlataforma eLine, string strInstance="Default", string strVersion = "100")
        {
            try
            {
                Int32 iLine = (Int32)eLine;
                PathPrimaveraApl = SOLRITO.Utils.PRI.Plat.PltRegistryPrimavera.DaPercursoAPL(strVersion, Conv.FStr(iLine), strInstance,"ADM");

                #region Abre Instancia StdPlatBS x.xx
                // Class names take the version as a suffix, so the default "100" gives
                // "StdPlatBS100" and "StdBE100".
                dynamic pPlatBSConf = CreateObjInstance("StdPlatBS" + strVersion, "StdBSConfApl");
                dynamic pPlatBS = CreateObjInstance("StdPlatBS" + strVersion, "StdPlatBS");
                dynamic pStdTransacao = CreateObjInstance("StdBE" + strVersion, "StdBETransaccao");
                #endregion
                #region "Parametros Plataforma StdPlatBS x.xx"
                pPlatBSConf.Instancia = strInstance;
                pPlatBSConf.AbvtApl = "ERP";
                // The minimum licence version stays "10.00" whatever strVersion is.
                pPlatBSConf.LicVersaoMinima = "10.00";
                #endregion

                // Converts the line number into the platform's own enum value, resolved from the
                // application path and version.
                object iPlatLine = Enums.GetEnumTipoPlataforma(this.PathPrimaveraApl, strVersion, (short)eLine);
                pPlatBS.AbrePlataforma(iPlatLine, pPlatBSConf);

                Plataforma = pPlatBS;
                _pStdTransacao = pStdTransacao;
                // Language and licence fields are reset on every open.
                this.LanguageID = 0;
                this.LicensePRI = "";
                // The line is stored as a decimal string, and OpenCompanyCommon reads it back
                // through Conv.FInt.
                this._strPlatLine = ((Int32)eLine).ToString();

                ERP_VERSION = strVersion;

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Works like AbrePlataformaMotor, but also passes the user credentials and opens the
        /// company strEmpresa in the same step.
        /// </summary>
        public void AbrePlataformaEmpresa(PltEmulate.EnumTipoPlataforma eLine, string strUsername, string strPassword, string strEmpresa, string strInstance="Default", string strVersion="100")
        {
            try
            {
                Int32 iLine = (Int32)eLine;
                PathPrimaveraApl = SOLRITO.Utils.PRI.Plat.PltRegistryPrimavera.DaPercursoAPL(strVersion, Conv.FStr(iLine), strInstance, "ADM");

                #region Abre Instancia StdPlatBS x.xx
                dynamic pPlatBSConf = CreateObjInstance("StdPlatBS" + strVersion, "StdBSConfApl");
                dynamic pPlatBS = CreateObjInstance("StdPlatBS" + strVersion, "StdPlatBS");
                dynamic pStdTransacao = CreateObjInstance("StdBE" + strVersion, "StdBETransaccao");
                #endregion
                #region "Parametros Plataforma StdPlatBS x.xx"
                pPlatBSConf.Instancia = strInstance;
                pPlatBSConf.AbvtApl = "ERP";
                pPlatBSConf.LicVersaoMinima = "10.00";
                pPlatBSConf.Utilizador = strUsername;
                pPlatBSConf.PwdUtilizador = strPassword;
                #endregion

                object iPlatLine = Enums.GetEnumTipoPlataforma(this.PathPrimaveraApl, strVersion, (short)eLine);
                // The transaction object is handed to the platform here and kept in
                // _pStdTransacao.
                pPlatBS.AbrePlataformaEmpresa(strEmpresa, pStdTransacao, pPlatBSConf, iPlatLine);


                Plataforma = pPlatBS;
                _pStdTransacao = pStdTransacao;
                this.LanguageID = 0;
                this.LicensePRI = "";
                this._strPlatLine = ((Int32)eLine).ToString();

                ERP_VERSION = strVersion;

            }
            catch
            {
                throw;
            }
        }

        #endregion
    }
}
