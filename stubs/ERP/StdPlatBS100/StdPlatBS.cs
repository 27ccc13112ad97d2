// Stand-in of the host ERP's StdPlatBS100 assembly (stubs/ERP): the platform object and its
// configuration, keeping the context the platform was opened with.
using System;
using StdBE100;

namespace StdPlatBS100
{
    public partial class StdBSConfApl
    {
        public string Instancia { get; set; }
        public string AbvtApl { get; set; }
        public string LicVersaoMinima { get; set; }
        public string Utilizador { get; set; }
        public string PwdUtilizador { get; set; }
    }

    public partial class StdBSUtilizador
    {
        public string Codigo { get; set; }
        public int Cultura { get; set; }
        public int CulturaPorDefeito { get; set; } = 2070;
    }

    public partial class StdBSEmpresa
    {
        public string CodEmp { get; set; } = "";
    }

    /// <summary>Unlicensed installation: no licence holder.</summary>
    public partial class StdBSLicenca
    {
        public string Utilizador { get; set; } = "";
        public bool Licenciado => false;
    }

    public partial class StdBSContexto
    {
        public EnumTipoPlataforma TipoPlataforma { get; set; }
        public string Instancia { get; set; }
        public StdBSEmpresa Empresa { get; } = new StdBSEmpresa();
        public StdBSUtilizador Utilizador { get; set; }
        public StdBSLicenca Licenca { get; } = new StdBSLicenca();
    }

    public partial class StdBSRegistry
    {
        public string DaNomeAplicacao { get; set; } = "ERP 10.00";
    }

    public partial class StdBSBaseDados
    {
        public string DaNomeBDdoPRIEMPRE() => "PRIEMPRE";
    }

    public partial class StdPlatBS : IDisposable
    {
        public StdBSContexto Contexto { get; } = new StdBSContexto();
        public StdBSRegistry RegistryPrimavera { get; } = new StdBSRegistry();
        public StdBSBaseDados BaseDados { get; } = new StdBSBaseDados();

        // The line and the transaction come as object: under Mono the caller's copy of StdBE100
        // (loaded by file name) need not be the one this assembly binds to.
        public void AbrePlataforma(object tipo, StdBSConfApl conf)
        {
            Contexto.TipoPlataforma = (EnumTipoPlataforma)Convert.ToInt32(tipo);
            Contexto.Instancia = conf.Instancia;
        }

        public void AbrePlataformaEmpresa(string empresa, object transaccao, StdBSConfApl conf, object tipo)
        {
            AbrePlataforma(tipo, conf);
            Contexto.Empresa.CodEmp = empresa;
            Contexto.Utilizador = new StdBSUtilizador { Codigo = conf.Utilizador };
        }

        public void Dispose() { }
    }
}
