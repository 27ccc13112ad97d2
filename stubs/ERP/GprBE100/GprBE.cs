// Stand-in of the host ERP's GprBE100 assembly (stubs/ERP): the production order business
// entity, its lines (products, operations, components, work centres, internal documents) as plain
// property classes in 1-based collections, and the order and operation status enums. Enum-valued
// members are typed object: the caller creates those values from its own copy of the assembly.
using System;
using StdBE100;

namespace GprBE100
{
    public enum EnumGPREstadoOF { Simulada = 1, PorIniciar = 2, EmCurso = 3, Suspensa = 4, Terminada = 5 }

    public enum EnumGPREstadoOFOperacao { PorIniciar = 7, EmCurso = 8, Terminada = 9 }

    public partial class GprBEOFArtigo
    {
        public string ID { get; set; }
        public string Artigo { get; set; }
        public double QtOF { get; set; }
        public object EstadoRegisto { get; set; }
    }

    public partial class GprBEOFComponente
    {
        public string ID { get; set; }
        public object EstadoRegisto { get; set; }
        public string Artigo { get; set; }
        public string Componente { get; set; }
        public DateTime DataPrevista { get; set; }
        public double QtPrevista { get; set; }
        public double QtUniPrevista { get; set; }
        public decimal Preco { get; set; }
    }

    public partial class GprBEOFCentroTrabalho
    {
        public object EstadoRegisto { get; set; }
        public int IDCentroTrabalho { get; set; }
        public double FatorOcupacao { get; set; }
    }

    public partial class GprBEOFOperacao
    {
        public string ID { get; set; }
        public object EstadoRegisto { get; set; }
        public int IDOperacao { get; set; }
        public short Operacao { get; set; }
        public string OperacaoProducao { get; set; }
        public int IDCentroTrabalho { get; set; }
        public double FatorOcupacao { get; set; }
        public DateTime DataIniPrevista { get; set; }
        public DateTime DataFimPrevista { get; set; }
        public string Descricao { get; set; }
        public double CoeficienteSobreposicao { get; set; }
        public decimal CustoMaquina { get; set; }
        public decimal CustoOperador { get; set; }
        public double TempoPrevisto { get; set; }
        public double TempoMaquinaPrevisto { get; set; }
        public double TempoOperadorPrevisto { get; set; }
        public string UnidadeTempo { get; set; }
        public object EstadoOperacao { get; set; }
        public string IdCbl { get; set; }
        public int IDTipoHora { get; set; }
        public bool Confirmada { get; set; }
        public StdBEColeccao Componentes { get; } = new StdBEColeccao();
        public StdBEColeccao CentrosTrabalho { get; } = new StdBEColeccao();
    }

    public partial class GprBEOFInterno
    {
        public string IDInterno { get; set; }
        public string IDLinhaInterno { get; set; }
        public double Quantidade { get; set; }
        public string Artigo { get; set; }
        public DateTime Data { get; set; }
        public string Entidade { get; set; }
        public object EstadoRegisto { get; set; }
    }

    public partial class GprBEOrdemFabrico
    {
        public string ID { get; set; }
        public string OrdemFabrico { get; set; }
        public string Artigo { get; set; }
        public string Alternativa { get; set; }
        public DateTime DataOrdemFabrico { get; set; }
        public double QtOrdemFabrico { get; set; }
        public double QtNecessaria { get; set; }
        public object EstadoOF { get; set; }
        public string IdCbl { get; set; }
        public DateTime DataEntrega { get; set; }
        public DateTime DataIniPrevista { get; set; }
        public DateTime DataFimPrevista { get; set; }
        public string Descricao { get; set; }
        public string Cliente { get; set; }
        public bool Confirmada { get; set; }
        public StdBEColeccao Artigos { get; } = new StdBEColeccao();
        public StdBEColeccao Operacoes { get; } = new StdBEColeccao();
        public StdBEColeccao Internos { get; } = new StdBEColeccao();
    }
}
