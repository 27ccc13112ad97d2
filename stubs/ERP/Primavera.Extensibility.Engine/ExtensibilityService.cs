// Stand-in of the host ERP's extensibility engine assembly (stubs/ERP): the service that loads
// a company's extensions; this installation has none to load.
using System;

namespace Primavera.Extensibility.Engine
{
    public class ExtensibilityService
    {
        public string Empresa { get; private set; }
        public object BSO { get; private set; }
        public bool ExtensoesCarregadas { get; private set; }

        public bool IsOperational => BSO != null && !string.IsNullOrEmpty(Empresa);

        public void Initialize(string empresa, object bso)
        {
            Empresa = empresa;
            BSO = bso;
        }

        public void LoadExtensions()
        {
            if (!IsOperational) throw new InvalidOperationException("The service was not initialized.");
            ExtensoesCarregadas = true;
        }
    }
}
