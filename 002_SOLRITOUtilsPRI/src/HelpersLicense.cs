/*
 * Exposes the licence details held by the ERP engine's BSO.Licenca object as plain strings and
 * booleans, one getter per field. Every getter reads Licenca afresh on each call, so results
 * follow whatever licence object the engine holds at that moment. String fields go through
 * Conv.FStr and flags through Conv.FBool. When Licenca is null, the getters return fixed defaults
 * instead of throwing.
 */
using System.Data.Sql;

namespace SOLRITO.Utils.PRI
{
    public class HelpersLicense
    {
        /// <summary>
        /// Every getter reads its licence data through this engine. It is set only in the
        /// constructor.
        /// </summary>
        private PRImotor EngineERP;
        public HelpersLicense(PRImotor Engine)
        {
            this.EngineERP = Engine;
        }
        /// <summary>
        /// The null check covers only the Licenca object, not the field. The field value is passed
        /// to Conv.FStr, and an empty string is returned when no licence object exists.
        /// </summary>
        public string CodPostal1()
        {
            if ((EngineERP.BSO.Licenca != null))
            {
                return Conv.FStr(EngineERP.BSO.Licenca.CodPostal1);
            }
            return "";
        }

        public string CodPostal2()
        {
            if ((EngineERP.BSO.Licenca != null))
            {
                return Conv.FStr(EngineERP.BSO.Licenca.CodPostal2);
            }
            return "";
        }

        /// <summary>
        /// With no licence object this reports false.
        /// </summary>
        public bool ConfiguracaoStarter()
        {
            if ((EngineERP.BSO.Licenca != null))
            {
                return Conv.FBool(EngineERP.BSO.Licenca.ConfiguracaoStarter);
            }
            return false;
        }

        public string Localidade()
        {
            if ((EngineERP.BSO.Licenca != null))
            {
                return Conv.FStr(EngineERP.BSO.Licenca.Localidade);
            }
            return "";
        }

        public string Morada1()
        {
            if ((EngineERP.BSO.Licenca != null))
            {
                return Conv.FStr(EngineERP.BSO.Licenca.Morada1);
            }
            return "";
        }

        public string Morada2()
        {
            if ((EngineERP.BSO.Licenca != null))
            {
                return Conv.FStr(EngineERP.BSO.Licenca.Morada2);
            }
            return "";
        }

        public string NIF()
        {
            if ((EngineERP.BSO.Licenca != null))
            {
                return Conv.FStr(EngineERP.BSO.Licenca.NIF);
            }
            return "";
        }

        public string Nome()
        {
            if ((EngineERP.BSO.Licenca != null))
            {
                return Conv.FStr(EngineERP.BSO.Licenca.Nome);
            }
            return "";
        }

        public string Pais()
        {
            if ((EngineERP.BSO.Licenca != null))
            {
                return Conv.FStr(EngineERP.BSO.Licenca.Pais);
            }
            return "";
        }

        public string Utilizador()
        {
            if ((EngineERP.BSO.Licenca != null))
            {
                return Conv.FStr(EngineERP.BSO.Licenca.Utilizador);
            }
            return "";
        }

        public bool VersaoDemo()
        {
            if ((EngineERP.BSO.Licenca != null))
            {
                return Conv.FBool(EngineERP.BSO.Licenca.VersaoDemo);
            }
            // With no licence object the build is treated as a demo. This differs from
            // ConfiguracaoStarter, which defaults to false.
            return true;
        }
    }
}
