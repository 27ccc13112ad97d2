// Stand-in of the host ERP's CblBE100 assembly (stubs/ERP): the accounting document, its line
// kinds, the VAT settlement record and the enums the library loads by name. Plain property
// classes; the line collections are StdBE100.StdBEColeccao (1-based).
using System;
using StdBE100;

namespace CblBE100
{
    public enum ENUMTipoOperacaoDocumento { toNormal, toAbertura, toApuramentoIVA, toApuramentoSelo, toApuramentoResultados, toDiferencasCambiais, toRascunhoCancelado, toApuramentoIVACaixa, toDiferimento }
    public enum ENUMTipoAfectacaoLancamentos { talAmbasMoedas, talMoedaBase, talMoedaAlternativa }
    public enum EnumTipoDocIMO { tdIMOIndefinido, tdIMOAquisicao, tdIMOAlienacao, tdIMOAbate }

    public partial class CblBEDocumento
    {
        public string ID { get; set; }
        public string Modulo { get; set; }
        public string Doc { get; set; }
        public string Serie { get; set; }
        public string Diario { get; set; }
        public DateTime DataDoc { get; set; }
        public string TipoLancamento { get; set; }
        public string Descricao { get; set; }
        public string Terceiro { get; set; }
        public string NumeroDocExterno { get; set; }
        public byte Dia { get; set; }
        public byte Mes { get; set; }
        public byte MesContab { get; set; }
        public int Ano { get; set; }
        public int NumDoc { get; set; }
        public int NumDiario { get; set; }
        public string Moeda { get; set; }
        public object TipoDocIMO { get; set; }
        public StdBEColeccao LinhasGeral { get; } = new StdBEColeccao();
        public StdBEColeccao LinhasCentros { get; } = new StdBEColeccao();
        public StdBEColeccao LinhasFuncoes { get; } = new StdBEColeccao();
        public StdBEColeccao LinhasCCorrente { get; } = new StdBEColeccao();
    }

    /// <summary>Amounts and rates shared by the general, cost-centre and function lines.</summary>
    public abstract partial class CblBELinhaValores
    {
        public string ID { get; set; }
        public string TipoLancamento { get; set; }
        public string TipoLinha { get; set; }
        public string ContaOrigem { get; set; }
        public string Natureza { get; set; }
        public string Moeda { get; set; }
        public decimal ValorOrigem { get; set; }
        public decimal Valor { get; set; }
        public decimal ValorAlt { get; set; }
        public double CambioOrigem { get; set; }
        public double Cambio { get; set; }
        public double CambioMAlt { get; set; }
        public object TipoAfectacao { get; set; }
        public string Descricao { get; set; }
        public int Lote { get; set; }
    }

    public partial class CblBELinhaDocGeral : CblBELinhaValores
    {
        public string Conta { get; set; }
        public int AnoRecolha { get; set; }
        public byte MesRecolha { get; set; }
        public string TipoEntidade { get; set; }
        public string Entidade { get; set; }
        public string EntidadeNIF { get; set; }
        public string EntidadePais { get; set; }
        public string EntidadeNomeFiscal { get; set; }
        public string Prefixo { get; set; }
        public string Iva { get; set; }
        public float PercNDedutivel { get; set; }
        public string IvaAutoLiquidacao { get; set; }
        public byte TipoOperacao { get; set; }
        public string TipoOperacaoEx { get; set; }
        public int RecolhaTerc { get; set; }
        public string TipoTerceiro { get; set; }
        public string Terceiro { get; set; }
        public string TerceiroNIF { get; set; }
        public string TerceiroPais { get; set; }
        public string TerceiroNomeFiscal { get; set; }
        public string Selo { get; set; }
        public int Linha { get; set; }
        public string ItemTesouraria { get; set; }
        public bool Recapitulativo { get; set; }
        public bool ReflexaoAnalitica { get; set; }
        public string ModoPag { get; set; }
        public string CondPag { get; set; }
        public DateTime DataVencCCT { get; set; }
        public CblBELinhaRetencao LinhaRetencao { get; set; }
        public StdBEColeccao LinhasFluxos { get; } = new StdBEColeccao();
    }

    public partial class CblBELinhaDocCentros : CblBELinhaValores
    {
        public string Centro { get; set; }
        public double Percentagem { get; set; }
    }

    public partial class CblBELinhaDocFuncoes : CblBELinhaValores
    {
        public string Funcao { get; set; }
        public double Percentagem { get; set; }
    }

    public partial class CblBeLinhaDocContaFluxo
    {
        public string IDMovimento { get; set; }
        public double CambioBase { get; set; }
        public double CambioOrigem { get; set; }
        public double CambioMAlternativo { get; set; }
        public string Natureza { get; set; }
        public string Fluxo { get; set; }
        public string TipoLancamento { get; set; }
        public string Moeda { get; set; }
        public decimal ValorOrigem { get; set; }
        public decimal ValorBase { get; set; }
        public decimal ValorAlternativo { get; set; }
        public string Descricao { get; set; }
    }

    public partial class CblBELinhaRetencao
    {
        public string IDMovimento { get; set; }
        public short AnoRefRetencao { get; set; }
        public string TipoEntidade { get; set; }
        public string Entidade { get; set; }
        public string NumContrib { get; set; }
        public string TipoRendimento { get; set; }
        public string Categoria { get; set; }
        public string LocalOperacao { get; set; }
        public decimal TaxaRetencao { get; set; }
        public decimal ValorSujeito { get; set; }
        public decimal ValorIsento { get; set; }
        public decimal ValorRetido { get; set; }
    }

    public partial class CblBEApuramentoIVADL186
    {
        public short Ano { get; set; }
        public bool EmModoEdicao { get; set; }
        public string TipoLancamento { get; set; }
        public short Periodo { get; set; }
    }
}
