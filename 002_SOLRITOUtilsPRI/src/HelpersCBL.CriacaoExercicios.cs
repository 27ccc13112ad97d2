/*
 * Declares empty nested classes inside HelpersCBL; CblCriacaoExercicios only keeps the PRImotor
 * engine passed to its constructor.
 */
using System.Data.SqlClient;



using SOLRITO.Utils.PRI;
using SOLRITO.Utils;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersCBL
    {
        public partial class CblDocAccounting
        {
        }

        public partial class CblCriacaoExercicios
        {
            PRImotor EngineERP;

            public CblCriacaoExercicios(PRImotor Engine)
            {
                // The engine is stored as given, with no null check.
                EngineERP = Engine;
            }
        }
    }
}
