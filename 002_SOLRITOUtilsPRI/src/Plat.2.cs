/*
 * Reads the platform licence and returns, through ref parameters, the submodules it currently
 * grants with their Cals counts, and, for a given user, the submodules assigned to them. The
 * licence list and the user's assignments come from EngineERP.Plataforma as dynamic objects, and
 * text dumps of both lists are returned as well.
 */
using System;
//

namespace SOLRITO.Utils.PRI
{
  public partial class Plat
  {
    public partial class PltLicensing
    {

      #region GetLicenseData

      public Boolean GetLicenseData(
        String strUsername,
        ref BaseFields pSubModulosLic,
        ref String strSubModulosUtil,
        ref String strListaSubmodulosLic,
        ref String strListaSubmodulosUser)
      {
        // Both outputs are reset before any check, so a false result still leaves an empty
        // collection and empty string.
        pSubModulosLic  = new BaseFields();
        strSubModulosUtil = "";
        //
        if (EngineERP.Plataforma == null)  return false;
        if (EngineERP.Plataforma.Contexto == null)  return false;
        if (EngineERP.Plataforma.Contexto.Licenca == null)  return false;
        if (Conv.FBool(EngineERP.Plataforma.Contexto.Licenca.VersaoDemo))  return false;
        //
        dynamic ListaSubmodulos = EngineERP.Plataforma.Contexto.Licenca.ListaSubmodulos;
        strListaSubmodulosLic = ListaSubModLicToString(ListaSubmodulos);
        DateTime Today = DateTime.Now;

        foreach (dynamic Subm in ListaSubmodulos)
        {
          String Id   = Conv.FStr(Subm.Id).ToUpper();
          String Sit  = Conv.FStr(Subm.Limite);
          Boolean Ok  = true;
          if (Id.Length == 0)  Ok = false;
          if (Conv.FBool(Subm.VersaoDemo))  Ok = false;
          // Only TipoLimite 2 is date-limited; other types keep Ok as set by the Id and demo
          // checks.
          switch ((Int32)Conv.FInt(Subm.TipoLimite))
          {
            case 2:
              Int32 Day, Month, Year;
              Day   = 1;
              Month = 1;
              Year  = 2000;

              DateTime VersaoX  = new DateTime(Year, Month, Day);
              // A 10-character Limite is read as day, month and year at offsets 0, 3 and 6, so
              // "31/12/2025" gives 31 December 2025.
              if (Sit.Length == 10)
              {
                Day   = Conv.FInt(Strs.SubString(Sit, 0, 2));
                Month = Conv.FInt(Strs.SubString(Sit, 3, 2));
                Year  = Conv.FInt(Strs.SubString(Sit, 6, 4));
                VersaoX = new DateTime(Year, Month, Day);
              }
              else if (Misc.IsNumeric(Sit))  VersaoX = Dates.BuildDateTime(Sit, VersaoX);

              // Today includes the time of day, so a limit falling on the current date is already
              // treated as expired.
              if (VersaoX.Year < 2000)  Ok = false;
              else if (VersaoX < Today)  Ok = false;
              break;
          }
          if (Ok)
          {
            Int32 Val = Conv.FInt(Subm.Cals);
            pSubModulosLic.Add(Id, Val);
          }
        }
        //
        String Username = Conv.FStr(strUsername);
        if (Username.Length > 0)
        {
          dynamic Utilizador = EngineERP.Plataforma.Administrador.NovoMotorAdm.Utilizadores.ListaSubmodulos(Username);
          strListaSubmodulosUser = ListaSubModUserToString(Utilizador);
          foreach (dynamic Subm in Utilizador)
          {
            String Id = Conv.FStr(Subm.Submodulo).ToUpper();
            Boolean Ok = Conv.FBool(Subm.Atribuido);
            // Each assigned Id gets a leading "|", and the first separator is stripped afterwards,
            // so A and B become "A|B".
            if (Id.Length > 0 & Ok)  strSubModulosUtil += "|" + Id;
          }
        }
        //
        if (strSubModulosUtil.Length > 0)  strSubModulosUtil = Strs.SubString(strSubModulosUtil, 1, strSubModulosUtil.Length);

        return true;
      }

      #endregion

    }
  }
}
