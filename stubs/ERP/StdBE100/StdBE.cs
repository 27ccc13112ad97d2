// Stand-in of the host ERP's StdBE100 assembly (stubs/ERP): the platform-line enum and the
// transaction object the session code creates by name.
namespace StdBE100
{
    public enum EnumTipoPlataforma
    {
        tpEmpresarial = 0,
        tpProfissional = 1,
        tpFirst = 2,
        tpEvolution = 3,
    }

    /// <summary>Transaction handle passed from the platform to the company session.</summary>
    public partial class StdBETransaccao { }
}
