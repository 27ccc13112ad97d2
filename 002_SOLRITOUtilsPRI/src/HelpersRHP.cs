/*
 * Keeps the PRImotor it is given in a private field and exposes nothing else.
 */
namespace SOLRITO.Utils.PRI
{
    public class HelpersRHP
    {
        private PRImotor EngineERP;
        public HelpersRHP(PRImotor Engine)
        {
            EngineERP = Engine;
        }
    }
}
