// Stand-in of the host ERP's GcpBE100 assembly (stubs/ERP): the purchase, sales and internal
// document entities and their lines, as plain property classes; lines sit in a 1-based collection.
using System;
using System.Collections.Generic;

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

    /// <summary>Document lines, 1-based.</summary>
    public partial class GcpBELinhasDocumento
    {
        readonly List<GcpBELinhaDocumento> items = new List<GcpBELinhaDocumento>();
        public int NumItens => items.Count;
        public GcpBELinhaDocumento GetEdita(int index) => items[index - 1];
        public void Insere(GcpBELinhaDocumento linha) => items.Add(linha);
        public void Remove(int index) => items.RemoveAt(index - 1);
    }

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
        public bool Anulado { get; set; }
        public string MotivoEstorno { get; set; } = "";
        public GcpBELinhasDocumento Linhas { get; } = new GcpBELinhasDocumento();
    }

    public partial class GcpBEDocumentoCompra : GcpBEDocumento
    {
        public DateTime DataDocExterno { get; set; }
    }

    public partial class GcpBEDocumentoVenda : GcpBEDocumento { }

    public partial class GcpBEDocumentoInterno : GcpBEDocumento
    {
        public string Nome { get; set; } = "";
        public string Morada { get; set; } = "";
        public string Localidade { get; set; } = "";
        public string CodPostal { get; set; } = "";
        public string NumContribuinte { get; set; } = "";
        public string Pais { get; set; } = "";
        public string Referencia { get; set; } = "";
        public string CentroCusto { get; set; } = "";
    }
}
