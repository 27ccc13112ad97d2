// Stand-in of the host ERP's Primavera.Platform.Runtime assembly (stubs/ERP): the platform-type
// enum that the runtime configuration is keyed by.
namespace Primavera.Platform.Runtime
{
    public enum EnumPlatformType
    {
        enuExecutive,
        enuProfessional,
        enuEvolution,
    }
}
