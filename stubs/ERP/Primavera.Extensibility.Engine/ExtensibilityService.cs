// Stand-in of the host ERP's extensibility engine assembly (stubs/ERP): the service that loads
// a company's extensions; this installation has none to load.
namespace Primavera.Extensibility.Engine
{
    public class ExtensibilityService
    {
        public bool IsOperational => true;
        public void Initialize(string empresa, object bso) { }
        public void LoadExtensions() { }
    }
}
