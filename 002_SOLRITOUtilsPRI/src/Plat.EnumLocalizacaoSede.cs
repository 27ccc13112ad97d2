/*
 * Nests in partial class Plat an empty partial PltReportsEmail and an enumeration of locations.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Net.Mail;
using SOLRITO.Utils;
using SOLRITO.Utils.PRI;
using System.Xml.Serialization;
using System.Reflection.Emit;

namespace SOLRITO.Utils.PRI
{
    public partial class Plat
    {
        public partial class PltReportsEmail
        {
        }

        public enum EnumLocalizacaoSede
        {
            /// <summary>
            /// Members without explicit values take 0 to 12 in order, so reordering or inserting
            /// shifts their numbers; lsDesconhecida stays 100.
            /// </summary>
            lsPortugalCont, lsAcores, lsMadeira, lsAngola, sMocambique, lsCaboVerde, lsGuineBissau, lsSTomePrincipe, lsOutros, lsEspanha, lsBrasil
            , lsFranca, lsQuenia, lsDesconhecida=100
        }
    }
}
