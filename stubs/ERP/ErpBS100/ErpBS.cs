// Stand-in of the host ERP's ErpBS100 assembly (stubs/ERP): the business object of one company
// session. The setting (environment variable) ERP_COMPANY_ODBC gives the ODBC connection string of
// the database server; the company's database on it is "PRI" plus the company code.
using System;
using System.Data.Odbc;
using StdBE100;

namespace ErpBS100
{
    public partial class ErpBSUtilizador
    {
        public int Idioma { get; set; }
        public int IdiomaPorDefeito { get; set; } = 2070;
    }

    public partial class ErpBSContexto
    {
        public string CodEmp { get; set; } = "";
        public string Instancia { get; set; } = "";
        public string UtilizadorActual { get; set; } = "";
        public string PasswordUtilizadorActual { get; set; } = "";
        public EnumTipoPlataforma TipoPlataforma { get; set; }
        public ErpBSUtilizador ObjUtilizador { get; set; }
    }

    /// <summary>Unlicensed installation: no licence holder.</summary>
    public partial class ErpBSLicenca
    {
        public string Utilizador { get; set; } = "";
        public bool Licenciado => false;
    }

    public partial class ErpBSBDAPL
    {
        public string ConnectionString { get; set; } = "";
    }

    public partial class ErpBSRegistry
    {
        public string DaNomeAplicacao { get; set; } = "ERP 10.00";
    }

    public partial class ErpBSPlat
    {
        public ErpBSRegistry RegistryPrimavera { get; } = new ErpBSRegistry();
    }

    public partial class ErpBSDSO
    {
        public ErpBSBDAPL BDAPL { get; } = new ErpBSBDAPL();
        public ErpBSPlat Plat { get; } = new ErpBSPlat();
    }

    public partial class ErpBS : IDisposable
    {
        public ErpBSContexto Contexto { get; } = new ErpBSContexto();
        public ErpBSLicenca Licenca { get; } = new ErpBSLicenca();
        public ErpBSDSO DSO { get; } = new ErpBSDSO();
        public bool EmpresaAberta { get; private set; }

        // The line and the transaction come as object, as in StdPlatBS.AbrePlataforma.
        public void AbreEmpresaTrabalho(object tipo, string empresa, string utilizador, string password, object transaccao, string instancia)
        {
            string conn = Environment.GetEnvironmentVariable("ERP_COMPANY_ODBC");
            if (string.IsNullOrEmpty(conn)) throw new InvalidOperationException("Setting ERP_COMPANY_ODBC is not set.");
            Contexto.TipoPlataforma = (EnumTipoPlataforma)Convert.ToInt32(tipo);
            Contexto.CodEmp = empresa;
            Contexto.UtilizadorActual = utilizador;
            Contexto.PasswordUtilizadorActual = password;
            Contexto.Instancia = instancia;
            Contexto.ObjUtilizador = new ErpBSUtilizador();
            OdbcConnectionStringBuilder csb = new OdbcConnectionStringBuilder(conn);
            csb["Database"] = "PRI" + empresa;
            csb["BoolsAsChar"] = "0"; // boolean columns come back as booleans, as SQL Server bit columns do
            DSO.BDAPL.ConnectionString = csb.ConnectionString;
            EmpresaAberta = true;
        }

        public void FechaEmpresaTrabalho()
        {
            EmpresaAberta = false;
            Contexto.CodEmp = "";
        }

        public void Dispose()
        {
            EmpresaAberta = false;
        }
    }
}
