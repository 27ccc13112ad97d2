namespace SOLRITO.Utils.PRI
{
    public partial class Plat
    {
        public partial class PltLicensing
        {
        }
    }
}
