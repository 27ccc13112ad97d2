namespace SOLRITO.Utils.PRI
{
    public partial class HelpersGCP
    {
        private PRImotor EngineERP;
        public HelpersGCP(PRImotor Engine)
        {
            EngineERP = Engine;
        }
    }
}
