/*
 * Describes one article movement line with quantity, unit price, lot, warehouse and unit, all
 * unset by default.
 */
namespace SOLRITO.Utils.PRI
{
    public class GprDadosMovArtigo
    {
        public string Artigo { get; set; }
        public double Quantidade { get; set; }
        public double PrecUnit { get; set; }
        public string Lote { get; set; }
        public string Armazem { get; set; }
        public string Unidade { get; set; }
    }
}
