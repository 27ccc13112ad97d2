/*
 * Holds public string constants in two groups: CAT_ fields whose values are short keys, and Audit
 * fields whose values each begin with "mnuTab". Because they are const, each value is copied into
 * any assembly that uses it at compile time, so editing a value here takes effect in callers only
 * after they are rebuilt.
 */
namespace SOLRITO.Utils.WELRENO
{
    public class CblBEConstLogAuditF4
    {
        /// <summary>
        /// CAT_ values are ordinary case-sensitive strings, so "PlanoContas" and "planocontas" are
        /// different keys under ordinal comparison.
        /// </summary>
        public const string CAT_PLANOCONTAS = "PlanoContas";
        public const string CAT_PLANOIVA = "PlanoIva";
        public const string CAT_PLANOSELO = "PlanoSelo";
        public const string CAT_FLUXOSCAIXA = "Fluxos";
        public const string CAT_MODELOSLANCAMENTO = "ModelosLancamento";
        public const string CAT_APURAMENTOS = "Apuramentos";
        public const string CAT_PLANOSALTERNATIVOS = "PlanosAlternativos";
        public const string CAT_POCSALTERNATIVOS = "PocsAlternativos";
        public const string CAT_DESCRITIVOS = "Descritivos";
        public const string CAT_TABIMPOSTOSELO = "TabImpostoSelo";
        public const string CAT_CHAVESREPARTICAOCENTROS = "ChavesReparticao";
        public const string CAT_TIPOSESTADOS = "TiposEstados";
        public const string CAT_CHAVESREPARTICAOFUNCOES = "ChavesReparticaoFuncoes";
        public const string CAT_CHAVESREPARTICAOANALITICA = "ChavesReparticaoAnalitica";
        public const string CAT_PLANOFUNCIONAL = "PlanoFuncional";
        public const string CAT_PLANOCENTROS = "PlanoCentros";
        public const string CAT_DOCUMENTOSEXTERNOS = "DocumentosExternos";
        public const string CAT_DIARIOS = "Diarios";
        public const string CAT_TIPOSDOCUMENTOS = "TiposDocumentos";
        public const string CAT_CODIGOSRENDIMENTO = "CodigosRendimentos";
        public const string CAT_TIPOSOPERACAO = "TiposOperacao";
        public const string CAT_TIPOSRENDIMENTO = "TiposRendimento";
        public const string CAT_ORCAMENTOS = "Orcamentos";
        public const string CAT_MOEDAS = "Moedas";
        public const string CAT_MOEDASHISTORICO = "MoedasHistorico";
        public const string CAT_DIMENSOES = "Dimensoes";
        public const string CAT_DIMENSOES_VALORES = "DimensoesValores";
        public const string CAT_DIMENSOES_REPARTICOES = "DimensoesReparticoes";
        /// <summary>
        /// Has the same value as CAT_DOCUMENTOSEXTERNOS, so code comparing by value cannot tell the
        /// two apart, and editing only one of them makes them differ.
        /// </summary>
        public const string CAT_ExternalDocuments = "DocumentosExternos";
        public const string CAT_ADF_Anexos = "ADF_Anexos";
        public const string CAT_TIPOSLANCAMENTO = "TiposLancamento";
        public const string CAT_CICLODISTRIBUICAOCUSTOS = "CiclosDistribuicaoCustos";
        public const string CAT_INDICEESTATISTICO = "IndicesEstatisticos";
        public const string CAT_CICLOLANCAMENTO = "CicloLancamento";
        /// <summary>
        /// Unlike the CAT_ group, these five values all share the "mnuTab" prefix.
        /// </summary>
        public const string AuditDiarios = "mnuTabDiarios";
        public const string AuditDocumentosCBL = "mnuTabDocumentosCBL";
        public const string AuditPlanoContas = "mnuTabPlanoContas";
        public const string AuditPlanoFuncional = "mnuTabPlanoFuncional";
        public const string AuditCentrosCusto = "mnuTabCentrosCusto";
    }
}
