/*
 * Reads base-currency settings and the company database name from the ERP engine context, and
 * turns an application name into an ERP version code.
 */
using System;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using SOLRITO.Utils;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersContext
    {
        #region PRIaux
        public int MBaseDecPrecUnit()
        {
            return Conv.FInt(EngineERP.BSO.Contexto.MBaseDecPrecUnit);
        }
        public string MBaseDescPartDecimal() 
        {
            return Conv.FStr(EngineERP.BSO.Contexto.MBaseDescPartDecimal);
        }
        public string MBaseDescPartInteira()
        {
            return Conv.FStr(EngineERP.BSO.Contexto.MBaseDescPartInteira);
        }
        public string DaNomeBDdoPRIEMPRE()
        {
            return Conv.FStr(EngineERP.BSO.Contexto.BaseDados.Plat.DSO.DaNomeBDdoPRIEMPRE);
        }
        #endregion
        public static string ERP_VERSION(string NomeAplicacao)
        {
            string v = Conv.FStr(NomeAplicacao);
            v = Strs.SubStringRight(v, 5);
            // The match must start after index 0, so a five-character tail like "V1.00" gives
            // "100", while one that begins with "1.00" throws.
            if (v.IndexOf("1.00") > 0)
            {
                return "100";
            }

            else
                throw new ExpectedException("Unknown ERP version: " + v);
        }
    
    }
}
