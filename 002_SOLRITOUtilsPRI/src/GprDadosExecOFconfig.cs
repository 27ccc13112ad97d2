/*
 * Holds configuration defaults that the GprDadosExecOFOperacao constructor copies property by
 * property. Warehouse, lot and most SQL strings start empty, document types start as "SOF" or
 * "EOF", and currency starts as "EUR".
 */
namespace SOLRITO.Utils.PRI
{
    public class GprDadosExecOFconfig
    {
        public string ProdutoArmazem { get; set; } = "";
        public string ProdutoArmazem_Recycled { get; set; } = "";
        public string ProdutoArmazem_Rejected { get; set; } = "";
        public string ProdutoLote { get; set; } = "";
        public string ProdutoLote_Recycled { get; set; } = "";
        public string ProdutoLote_Rejected { get; set; } = "";
        public string TipoDocSOF { get; set; } = "SOF";
        public string TipoDocEOF { get; set; } = "EOF";
        public string TipoDocEOF_Recycled { get; set; } = "EOF";
        public string TipoDocEOF_Rejected { get; set; } = "EOF";
        public string Moeda { get; set; } = "EUR";
        public bool RegisterSOFonBegin { get; set; } = true;
        public bool RegisterEOFonBegin { get; set; } = false;
        public string ProdutoRecycledRejected_SQL { get; set; } = "";
        /// <summary>
        /// The default query returns columns aliased Artigo, Armazem and PrecUnit, matching
        /// GprDadosMovArtigo property names.
        /// </summary>
        public string Component_SQL { get; set; } = " SELECT Artigo, ArmazemSugestao AS Armazem, PCPadrao AS PrecUnit FROM Artigo ";
        public string ProdutoLoteUnico { get; set; } = "";
        public string ComponentLoteUnico { get; set; } = "";
        public bool QtySuficienteFechaOF { get; set; } = true;
        public bool OperacoesSequenciais { get; set; } = true;
    }
}
