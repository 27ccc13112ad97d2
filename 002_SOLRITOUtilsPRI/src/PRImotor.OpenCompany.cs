/*
 * Opens a company working session on this instance. A platform object is opened only when none
 * exists. A business-services object is created by name, the company is opened on it, and the
 * extensibility engine is optionally started. Only then is the object stored as BSO. Language,
 * license user, connection string, version and platform line are read from it, and finally every
 * helper object is rebuilt around this instance.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices.ComTypes;
using static SOLRITO.Utils.File;
using SOLRITO.Utils.ErrorHandling;
using static SOLRITO.Utils.PRI.PltEmulate;

namespace SOLRITO.Utils.PRI
{
    public partial class PRImotor
    {
        public void OpenCompany(string strCompany,
                                         string strUsername,
                                         string strPassword,
                                         EnumTipoPlataforma eLine,
                                         string strModule = "GCP",
                                         string strInstance = "Default",
                                         string strVersion = "100",
                                         bool blnAbrirExtensibility = false)
        {
            try
            {
                if (LoggerStatic.Inst().Active) LoggerStatic.Inst().LogDebug($"AbrePlataformaMotor[{strCompany}]- vai chamar");
                // The platform is opened once and reused, so later calls for another company skip
                // this step.
                if (Plataforma == null)
                {
                    AbrePlataformaEmpresa(eLine, strUsername, strPassword, strCompany, strInstance, strVersion);
                }

                // The class name is built from the version, so the default "100" creates
                // "ErpBS100".
                dynamic objBSO = CreateObjInstance($"ErpBS{strVersion}", "ErpBS", true, false);

                if (LoggerStatic.Inst().Active) LoggerStatic.Inst().LogDebug($"AbreEmpresaTrabalho[{strCompany}]- vai chamar");
                
                // The numeric platform line is converted into the platform-type object expected
                // for this version. That object is passed to AbreEmpresaTrabalho together with the
                // instance's shared transaction object _pStdTransacao.
                object objTipoPlataforma = Enums.GetEnumTipoPlataforma(this.PathPrimaveraApl, strVersion, (short)eLine);
                objBSO.AbreEmpresaTrabalho(objTipoPlataforma, strCompany, strUsername, strPassword, _pStdTransacao, strInstance);

                if (blnAbrirExtensibility)
                {
                    if (LoggerStatic.Inst().Active) LoggerStatic.Inst().LogDebug($"ExtensibilityService- antes instanciar");
                    dynamic oExt = CreateObjInstance("Primavera.Extensibility.Engine", "ExtensibilityService", true, false);
                    if (LoggerStatic.Inst().Active) LoggerStatic.Inst().LogDebug($"ExtensibilityService- antes Initialize");
                    oExt.Initialize(strCompany, objBSO);
                    if (LoggerStatic.Inst().Active) LoggerStatic.Inst().LogDebug($"ExtensibilityService- antes teste IsOperational");

                    // Extensions load only when the engine reports it is operational. Otherwise
                    // the company stays open without extensions and no error is raised.
                    if (Conv.FBool(oExt.IsOperational))
                    {
                        if (LoggerStatic.Inst().Active) LoggerStatic.Inst().LogDebug($"ExtensibilityService- antes LoadExtensions");
                        try
                        {
                            oExt.LoadExtensions();
                        }
                        catch (Exception ex)
                        {
                            if (LoggerStatic.Inst().Active) LoggerStatic.Inst().LogDebug($"ExtensibilityService- ERRO: {ex.ToString()}");
                            // The load error is wrapped and rethrown before BSO is assigned, so
                            // the newly opened object is never stored.
                            throw new Exception("Error opening Extensibility", ex);
                        }
                        
                    }
                }

                // BSO is assigned only after opening, and any extension loading, has succeeded. A
                // failure anywhere above leaves the previous value in place.
                this.BSO = objBSO;

                if (LoggerStatic.Inst().Active) LoggerStatic.Inst().LogDebug($"AbrePlataformaMotor[{strCompany}]- abriu com sucesso");

                // Defaults are reset first, so a missing user or license never leaves a value from
                // an earlier company.
                this.LanguageID = 0;
                if (this.BSO.Contexto.ObjUtilizador != null)
                { 
                    this.LanguageID = (int)this.BSO.Contexto.ObjUtilizador.Idioma;
                }

                this.LicensePRI = "";
                if (this.BSO.Licenca != null)
                {
                    this.LicensePRI = Conv.FStr(this.BSO.Licenca.Utilizador);
                }

                // Stores the enum's numeric value as text, so a line with value 1 becomes "1".
                this._strPlatLine = ((int)eLine).ToString();

                this.ConnStringPRI = Conv.FStr(this.BSO.DSO.BDAPL.ConnectionString);
                
                this.ERP_VERSION = strVersion;

                // Helpers are created last, after every field above is set, and each is given this
                // instance.
                this.Plat = new Plat(this);
                this.Context = new HelpersContext(this);
                this.License = new HelpersLicense(this);
                this.EngineTAB = new HelpersTAB(this);
                this.EngineCBL = new HelpersCBL(this);
                this.EngineCNO = new HelpersCNO(this);
                this.EngineEAP = new HelpersEAP(this);
                this.EngineGCP = new HelpersGCP(this);
                this.EngineGPR = new HelpersGPR(this);
                this.EngineRHP = new HelpersRHP(this);
                
            }
            catch (Exception e)
            {
                // A bare throw rethrows with the original stack trace intact.
                throw;
            }
        }

    }
}
