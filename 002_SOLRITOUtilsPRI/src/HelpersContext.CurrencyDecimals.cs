/*
 * Exposes values from EngineERP.BSO.Contexto as typed results. Each method reads the property with
 * its own name and passes it through Conv.FInt, Conv.FStr or Conv.FDbl, so it returns an int, a
 * string or a double. These methods keep no state or cache, and each call reads the context again.
 */
using System.Net.Mail;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace SOLRITO.Utils.PRI
{
	public partial class HelpersContext
    {

        public int MAltDecPrecUnit()    {
            return Conv.FInt(EngineERP.BSO.Contexto.MAltDecPrecUnit);
        }

        public string MAltDescPartDecimal()    {
            return Conv.FStr(EngineERP.BSO.Contexto.MAltDescPartDecimal);
        }

        public string MAltDescPartInteira()    {
            return Conv.FStr(EngineERP.BSO.Contexto.MAltDescPartInteira);
        }

        public double MBaseCambioCompra()    {
            return Conv.FDbl(EngineERP.BSO.Contexto.MBaseCambioCompra);
        }

        public double MBaseCambioVenda()    {
            return Conv.FDbl(EngineERP.BSO.Contexto.MBaseCambioVenda);
        }

        public int MBaseDecArredonda()    {
            return Conv.FInt(EngineERP.BSO.Contexto.MBaseDecArredonda);
        }

        /// <summary>
        /// Reads a different property from MBaseDecArredonda, so the two results can differ.
        /// </summary>
        public int MBaseDecArredondaIVA()    {
            return Conv.FInt(EngineERP.BSO.Contexto.MBaseDecArredondaIVA);
        }

    } 
}
