// Stand-in of the host ERP's BasBE100 assembly (stubs/ERP): the current-account line of an
// accounting document and the enums the library loads by name (Enums.Get*).
using System;

namespace BasBE100
{
    public enum PreencheRelacaoVendas { vdDadosTipoDoc = 1, vdDadosCliente, vdDadosMoeda, vdDadosCondPag, vdDadosTodos, vdDadosPrestacao, vdDadosContrato }
    public enum PreencheRelacaoCompras { compDadosTipoDoc = 1, compDadosCliente, compDadosMoeda, compDadosCondPag, compDadosTodos, compDadosPrestacao, compDadosContrato }
    public enum vdTipoLinhaEspecial { vdLinha_Comentario = 1, vdLinha_DescValMercadorias, vdLinha_DescValServicos, vdLinha_Acerto, vdLinha_portes, vdLinha_OutrosServicos, vdLinha_Adiantamentos }
    public enum compTipoLinhaEspecial { compLinha_Comentario = 1, compLinha_DescValMercadorias, compLinha_DescValServicos, compLinha_Acerto, compLinha_portes, compLinha_OutrosServicos, compLinha_CustosAdicionais, compLinha_DiferencaCalculo }

    public partial class BasBELinhaContaCorrente
    {
        public string Id { get; set; }
        public DateTime DataDoc { get; set; }
        public int Dia { get; set; }
        public int Mes { get; set; }
        public int Ano { get; set; }
        public string Entidade { get; set; }
        public string TipoEntidade { get; set; }
        public int NumLinha { get; set; }
        public int NumPrestacao { get; set; }
        public string IdDocOrigem { get; set; }
        public string IdMovCBL { get; set; }
        public string ModuloDoc { get; set; }
        public string Moeda { get; set; }
        public string MoedaDoc { get; set; }
        public string Natureza { get; set; }
        public decimal Valor { get; set; }
        public decimal ValorBase { get; set; }
        public decimal ValorAlt { get; set; }
        public decimal ValorDoc { get; set; }
        public string DescricaoDocOrigem { get; set; }
        public string Filial { get; set; }
        public string ModuloOrigem { get; set; }
        public string TipoDoc { get; set; }
        public string Serie { get; set; }
        public int NumDoc { get; set; }
        public string IdDoc { get; set; }
        public string IdMovOrigemCBL { get; set; }
        public string DescricaoDoc { get; set; }
        public string IdCabecMovCBL { get; set; }
    }
}
