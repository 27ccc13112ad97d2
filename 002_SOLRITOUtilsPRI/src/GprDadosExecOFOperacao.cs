/*
 * Holds the data needed to execute one operation of an OF. It carries identifiers, start and end
 * dates and quantities split into main, recycled and rejected output, each with its own code,
 * warehouse, lot, unit, unit price and document type, plus behaviour flags and SQL text. The
 * parameterless constructor leaves every property at its default. The other constructor copies
 * only configuration-driven values from a GprDadosExecOFconfig through Conv, so callers must still
 * set identifiers, quantities, dates, product codes, units, prices and reasons themselves.
 */
using System;

namespace SOLRITO.Utils.PRI
{
    public class GprDadosExecOFOperacao
    {
        public string OF { get; set; }
        public string Operacao { get; set; }
        public string CentroTrabalho { get; set; }
        public int IdOF { get; set; }
        public int IdOFOperacao { get; set; }
        public int IdCentroTrabalho { get; set; }
        public double ProdutoQty { get; set; }
        public double ProdutoQtyRecycled { get; set; }
        public double ProdutoQtyRejected { get; set; }
        /// <summary>
        /// Both dates stay at DateTime.MinValue until assigned, since neither constructor sets
        /// them.
        /// </summary>
        public DateTime DataInicioOFOperacao { get; set; }
        public DateTime DataFimOFOperacao { get; set; }
        /// <summary>
        /// The explicit false only restates the bool default, so both flags begin cleared under
        /// either constructor.
        /// </summary>
        public bool UltimaOperacao { get; set; } = false;
        public bool FecharOF { get; set; } = false;
        public string ProdutoCode { get; set; }
        public string ProdutoCode_Recycled { get; set; }
        public string ProdutoCode_Rejected { get; set; }
        public string ProdutoArmazem { get; set; }
        public string ProdutoArmazem_Recycled { get; set; }
        public string ProdutoArmazem_Rejected { get; set; }
        public string ProdutoLote { get; set; }
        public string ProdutoLote_Recycled { get; set; }
        public string ProdutoLote_Rejected { get; set; }
        public string ProdutoUnidade { get; set; }
        public string ProdutoUnidade_Recycled { get; set; }
        public string ProdutoUnidade_Rejected { get; set; }
        /// <summary>
        /// Unit prices are never set by a constructor, so they read 0 until a caller fills them in.
        /// </summary>
        public double ProdutoPrecUnit { get; set; }
        public double ProdutoPrecUnit_Recycled { get; set; }
        public double ProdutoPrecUnit_Rejected { get; set; }
        public string TipoDocSOF { get; set; }
        public string TipoDocEOF { get; set; }
        public string TipoDocEOF_Recycled { get; set; }
        public string TipoDocEOF_Rejected { get; set; }
        public string Moeda { get; set; }
        public bool RegisterSOFonBegin { get; set; }
        public bool RegisterEOFonBegin { get; set; }
        public string ProdutoRecycledRejected_SQL { get; set; }
        public string Component_SQL { get; set; }
        public string ProdutoLoteUnico { get; set; }
        public string ComponenteLoteUnico { get; set; }
        public string ReasonRecycled { get; set; }
        public string ReasonRejected { get; set; }
        public bool QtySuficienteFechaOF { get; set; }
        public bool OperacoesSequenciais { get; set; }

        public GprDadosExecOFOperacao()
        {
        }

        /// <summary>
        /// With a null pConfig, each ?. access yields null, so every Conv call still runs and gets
        /// null; the resulting values depend on how Conv.FStr and Conv.FBool treat null.
        /// </summary>
        public GprDadosExecOFOperacao(GprDadosExecOFconfig pConfig)
        {
            ProdutoArmazem = Conv.FStr(pConfig?.ProdutoArmazem);
            ProdutoArmazem_Recycled = Conv.FStr(pConfig?.ProdutoArmazem_Recycled);
            ProdutoArmazem_Rejected = Conv.FStr(pConfig?.ProdutoArmazem_Rejected);
            ProdutoLote = Conv.FStr(pConfig?.ProdutoLote);
            ProdutoLote_Recycled = Conv.FStr(pConfig?.ProdutoLote_Recycled);
            ProdutoLote_Rejected = Conv.FStr(pConfig?.ProdutoLote_Rejected);
            TipoDocSOF = Conv.FStr(pConfig?.TipoDocSOF);
            TipoDocEOF = Conv.FStr(pConfig?.TipoDocEOF);
            TipoDocEOF_Recycled = Conv.FStr(pConfig?.TipoDocEOF_Recycled);
            TipoDocEOF_Rejected = Conv.FStr(pConfig?.TipoDocEOF_Rejected);
            Moeda = Conv.FStr(pConfig?.Moeda);
            RegisterSOFonBegin = Conv.FBool(pConfig?.RegisterSOFonBegin);
            RegisterEOFonBegin = Conv.FBool(pConfig?.RegisterEOFonBegin);
            ProdutoRecycledRejected_SQL = Conv.FStr(pConfig?.ProdutoRecycledRejected_SQL);
            Component_SQL = Conv.FStr(pConfig?.Component_SQL);
            ProdutoLoteUnico = Conv.FStr(pConfig?.ProdutoLoteUnico);
            // The source property is spelled ComponentLoteUnico while the target is
            // ComponenteLoteUnico, so a rename on either side must keep this mapping in step.
            ComponenteLoteUnico = Conv.FStr(pConfig?.ComponentLoteUnico);
            QtySuficienteFechaOF = Conv.FBool(pConfig?.QtySuficienteFechaOF);
            OperacoesSequenciais = Conv.FBool(pConfig?.OperacoesSequenciais);
        }
    }
}
