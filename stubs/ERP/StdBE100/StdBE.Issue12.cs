// Stand-in of the host ERP's StdBE100 assembly (stubs/ERP): the state of a record inside a
// business entity being saved.
namespace StdBE100
{
    public enum EnumEstadoRegisto
    {
        erSemAlteracao = 0,
        erAlterado = 1,
        erRemovido = 2,
        erInserido = 3,
    }
}
