#region usings
#endregion

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersGPR
    {
        public partial class GprOrdensFabrico
        {
        }
    }
}
