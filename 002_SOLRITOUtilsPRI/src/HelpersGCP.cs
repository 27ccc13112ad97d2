/*
 * Groups the purchase, sales and internal document helpers. The constructor builds each one once,
 * around the same PRImotor.
 */
namespace SOLRITO.Utils.PRI
{
    public partial class HelpersGCP
    {
        private PRImotor EngineERP;
        public HelpersGCP(PRImotor Engine)
        {
            EngineERP = Engine;

            Purchases = new GcpPurchases(Engine);
            Sales = new GcpSales(Engine);
            Internals = new GcpInternals(Engine);
        }

        public GcpPurchases Purchases { get; }
        public GcpSales Sales { get; }
        public GcpInternals Internals { get; }
    }
}
