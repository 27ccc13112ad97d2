// Stand-in of the host ERP's GcpBE100 assembly (stubs/ERP): the purchase, sales and internal
// document entities and their lines, as plain property classes; lines sit in StdBE100's 1-based collection.
using System;
using StdBE100;

namespace GcpBE100
{
    public partial class GcpBELinhaDocumento
    {
        public string Artigo { get; set; } = "";
        public string Descricao { get; set; } = "";
        public double Quantidade { get; set; }
        public string Armazem { get; set; } = "";
        public string Localizacao { get; set; } = "";
        public string Unidade { get; set; } = "";
        public string Lote { get; set; } = "";
        public double PrecUnit { get; set; }
        public double Desconto1 { get; set; }
    }

    public partial class GcpBELinhaDocumentoCompra : GcpBELinhaDocumento { }
    public partial class GcpBELinhaDocumentoVenda : GcpBELinhaDocumento { }
    public partial class GcpBELinhaDocumentoInterno : GcpBELinhaDocumento { }

    public abstract partial class GcpBEDocumento
    {
        public string ID { get; set; } = "";
        public string Filial { get; set; } = "";
        public string Tipodoc { get; set; } = "";
        public string Serie { get; set; } = "";
        public int NumDoc { get; set; }
        public DateTime DataDoc { get; set; }
        public string TipoEntidade { get; set; } = "";
        public string Entidade { get; set; } = "";
        public string Moeda { get; set; } = "EUR";
        public double Cambio { get; set; } = 1;
        public string Observacoes { get; set; } = "";
        public string NumDocExterno { get; set; } = "";
        public bool Fechado { get; set; }
        public StdBEColeccao Linhas { get; } = new StdBEColeccao();
    }

    public partial class GcpBEDocumentoCompra : GcpBEDocumento
    {
        public DateTime DataDocExterno { get; set; }
    }

    public partial class GcpBEDocumentoVenda : GcpBEDocumento { }

    public partial class GcpBEDocumentoInterno : GcpBEDocumento
    {
        public int IdOrdemFabrico { get; set; }
    }
}
