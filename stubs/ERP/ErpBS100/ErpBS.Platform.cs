// Stand-in of the host ERP's ErpBS100 assembly (stubs/ERP), platform part: the company's
// context fields (held as set), the licence holder's fields (an unlicensed installation: empty,
// running as a demo), the user's work post and mail preferences, and the platform's mail and
// report objects, which record what they were asked to send or print, as a renderer would.
using System;
using System.Collections.Generic;

namespace ErpBS100
{
    public partial class ErpBSContexto
    {
        public string CodigoGLN { get; set; } public string ICActividadePrincipal { get; set; } public string ICAnoInicioActividade { get; set; } public string ICCapitalSocial { get; set; }
        public string ICConservatoria { get; set; } public string ICMatricula { get; set; } public string ICMoedaCapSocial { get; set; } public string ICNaturezaJuridica { get; set; }
        public string ICNaturezaJuridicaCod { get; set; } public string ICOutrasActividades { get; set; } public string ICPerctCapSocialEst { get; set; } public string ICPerctCapSocialNac { get; set; }
        public string ICPerctCapSocialPub { get; set; } public string ICPerctVolActPrincipal { get; set; } public string IDCodPostal { get; set; } public string IDCodPostalLocal { get; set; }
        public string IDConcelho { get; set; } public string IDConcelhoCod { get; set; } public string IDDistrito { get; set; } public string IDDistritoCod { get; set; }
        public string IDEmail { get; set; } public string IDEscada { get; set; } public string IDFax { get; set; } public string IDFreguesia { get; set; }
        public string IDFreguesiaCod { get; set; } public string IDIndicativoFax { get; set; } public string IDIndicativoTelefone { get; set; } public string IDLocalidade { get; set; }
        public string IDLocalidadeCod { get; set; } public string IDPorta { get; set; } public string IDTelefone { get; set; } public string IDTipoMorada { get; set; }
        public string IDWeb { get; set; } public string IFBairro { get; set; } public string IFCAE { get; set; } public string IFCodRepFinancas { get; set; }
        public string IFConcelho { get; set; } public string IFDelegacao { get; set; } public string IFMotivoIsencao { get; set; } public string IFNIF { get; set; }
        public string IFNIFMinFinancas { get; set; } public string IFNIFRepLegal { get; set; } public string IFNIFTOC { get; set; } public string IFRegimeIva { get; set; }
        public string LocalizacaoSede { get; set; } public string MAltDescPartDecimal { get; set; } public string MAltDescPartInteira { get; set; } public string MBaseDescPartDecimal { get; set; }
        public string MBaseDescPartInteira { get; set; } public string MoedaEuro { get; set; }
        public string OIAssociacaoPatronal { get; set; } public string OIAssociacaoPatronalCod { get; set; } public string OINumFuncionarios { get; set; } public string OINumSegSocial { get; set; }
        public string TipoExercicio { get; set; }
        public int IFMesFim { get; set; } public int MAltDecArredondaIVA { get; set; }
        public int MAltDecPrecUnit { get; set; } public int MBaseDecArredondaIVA { get; set; } public int MBaseDecPrecUnit { get; set; }
        public int SentidoCambios { get; set; }
        public double MAltCambioCompra { get; set; } public double MAltCambioVenda { get; set; } public double MBaseCambioCompra { get; set; } public double MBaseCambioVenda { get; set; }
        public ErpBSBaseDados BaseDados { get; } = new ErpBSBaseDados();
    }

    public partial class ErpBSLicenca
    {
        public string CodPostal1 => ""; public string CodPostal2 => ""; public string Localidade => "";
        public string Morada1 => ""; public string Morada2 => ""; public string NIF => "";
        public string Nome => ""; public string Pais => "";
        public bool ConfiguracaoStarter => false;
        public bool VersaoDemo => !Licenciado;
    }

    public partial class ErpBSRegistry
    {
        public int DaPosto { get; set; } = 1;
    }

    public partial class ErpBSPrefUtilStd
    {
        public string EmailEndereco { get; set; } = "";
        public string EmailServSMTP { get; set; } = "";
        public string EmailMAPIProfile { get; set; } = "";
    }

    /// <summary>One mail as handed to EnviaMail.</summary>
    public class ErpBSMailEnviado
    {
        public string SMTPServer, EnderecoLocal, Perfil, Para, CC, BCC, Assunto, Corpo;
        public List<string> Anexos;
    }

    public partial class ErpBSMail
    {
        List<string> anexos = new List<string>();
        public string SMTPServer { get; set; }
        public string EnderecoLocal { get; set; }
        public string Perfil { get; set; }
        public List<ErpBSMailEnviado> Enviados { get; } = new List<ErpBSMailEnviado>();

        public void Inicializa() { anexos = new List<string>(); SMTPServer = EnderecoLocal = Perfil = ""; }
        public void AnexaFicheiro(string ficheiro) => anexos.Add(ficheiro);

        /// <summary>
        /// Nothing is sent over SMTP or MAPI. The record holds the live attachment list, so files
        /// attached after this call also appear on it until Inicializa replaces the list.
        /// </summary>
        public void EnviaMail(string perfil, string para, string cc, string bcc, string assunto, string corpo)
        {
            Enviados.Add(new ErpBSMailEnviado { SMTPServer = SMTPServer, EnderecoLocal = EnderecoLocal, Perfil = perfil,
                Para = para, CC = cc, BCC = bcc, Assunto = assunto, Corpo = corpo, Anexos = anexos });
        }
    }

    public partial class ErpBSMapas
    {
        /// <summary>Every call, as "Name(arg|arg...)", in order.</summary>
        public List<string> Chamadas { get; } = new List<string>();
        public int Destino { get; set; } = -1;
        public string QuerySQL { get; set; } = "";

        void Regista(string nome, params object[] args) => Chamadas.Add(nome + "(" + string.Join("|", args) + ")");

        public void Inicializar(string aplicacao) { Regista("Inicializar", aplicacao); Destino = -1; QuerySQL = ""; }
        public void SetPrinter(string impressora, string driver, string porta) => Regista("SetPrinter", impressora, driver, porta);
        public void AddParametro(string nome, object valor) => Regista("AddParametro", nome, valor);
        public void AddFormula(string nome, string valor) => Regista("AddFormula", nome, valor);
        public void SetFileProp(object formato, string ficheiro) => Regista("SetFileProp", formato, ficheiro);

        public void ImprimeListagem(string mapa, string titulo, string destino, short copias, string janela, string formula,
            object a1, object a2, object a3, object a4, bool modal, object a5, object a6, string tabelaId)
        {
            if (string.IsNullOrEmpty(mapa)) throw new ArgumentException("No report named.");
            Regista("ImprimeListagem", mapa, titulo, destino, copias, formula, modal, Destino, QuerySQL, tabelaId);
        }
    }

    public partial class ErpBSPlat
    {
        public ErpBSPrefUtilStd PrefUtilStd { get; } = new ErpBSPrefUtilStd();
        public ErpBSMail Mail { get; } = new ErpBSMail();
        public ErpBSMapas Mapas { get; } = new ErpBSMapas();
    }

    /// <summary>The context's database objects: the name of the company list database, as the
    /// platform's BaseDados.DaNomeBDdoPRIEMPRE() gives it.</summary>
    public partial class ErpBSBaseDadosDSO
    {
        public string DaNomeBDdoPRIEMPRE => "PRIEMPRE";
    }

    public partial class ErpBSBaseDadosPlat
    {
        public ErpBSBaseDadosDSO DSO { get; } = new ErpBSBaseDadosDSO();
    }

    public partial class ErpBSBaseDados
    {
        public ErpBSBaseDadosPlat Plat { get; } = new ErpBSBaseDadosPlat();
    }
}
