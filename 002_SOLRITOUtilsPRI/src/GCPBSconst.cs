/*
 * Holds constant codes shared by other code. GcpBSConst groups integer and string values under
 * regions such as Artigo, Lotes, Linhas, Estados and several TipoDocumento sets, and adds methods
 * that return module display names plus a SQL text that lists modules. GprBSconst holds document
 * codes and numeric states for orders and their operations. Nothing here keeps state. The
 * constants are compile-time values read through the class name. The name methods and
 * GetModuleList are instance methods, so they need an object; GetModuleList feeds the module codes
 * and names into Sql.FormatSql.
 */
using System;
using SOLRITO.Utils;

namespace SOLRITO.Utils.PRI
{
    /// <summary>
    /// Every value is public const, so code that uses one compiles the literal into itself; a
    /// changed value here reaches that code only after it is rebuilt.
    /// </summary>
    public class GcpBSConst
    {

        #region Artigo

        /// <summary>
        /// These three distinct integers are 0, 1 and 2, so an uninitialised int field equals
        /// ART_DIM_NAO.
        /// </summary>
        public const int ART_DIM_NAO = 0;
        public const int ART_DIM_PAI = 1;
        public const int ART_DIM_FILHO = 2;

        /// <summary>
        /// PVP1 to PVP6 and the three PC values run 0 to 8 without gaps, so they fit as positions
        /// in a nine-slot list; inserting a value in between would shift every later one.
        /// </summary>
        public const int PVP1 = 0;
        public const int PVP2 = 1;
        public const int PVP3 = 2;
        public const int PVP4 = 3;
        public const int PVP5 = 4;
        public const int PVP6 = 5;
        public const int PCMedio = 6;
        public const int PCUltimo = 7;
        public const int PCPadrao = 8;
        #endregion

        #region Lotes
        public const string GLBC_LotePorDefeito = "<L01>";
        /// <summary>
        /// These are strings, so matching is text equality: "1" matches LOTE_FIFO_VALIDADE, but
        /// "01" or " 1" does not.
        /// </summary>
        public const string LOTE_FIFO_VALIDADE = "1";
        public const string LOTE_LIFO_VALIDADE = "2";
        public const string LOTE_FIFO_FABRICO = "3";
        public const string LOTE_LIFO_FABRICO = "4";
        #endregion

        /// <summary>
        /// Each module code is a single letter. MODULO_STOCKS and MODULO_TRANSFERENCIAS are not
        /// among the rows GetModuleList builds.
        /// </summary>
        public const string MODULO_VENDAS = "V";
        public const string MODULO_COMPRAS = "C";
        public const string MODULO_INTERNOS = "N";
        public const string MODULO_CCT = "M";
        public const string MODULO_TESOURARIA = "B";
        public const string MODULO_STOCKS = "S";
        public const string MODULO_TRANSFERENCIAS = "T";

        #region Linhas

        /// <summary>
        /// Every line code is two characters, so ordering these strings as text gives the same
        /// order as their numbers ("10" before "24" before "91").
        /// </summary>
        public const string LINHA_ARTIGO = "10";
        public const string LINHA_PRODUTO_ACABADO = "11";
        public const string LINHA_SUB_PRODUTO = "12";
        public const string LINHA_MATERIA_PRIMA = "13";
        public const string LINHA_MATERIA_SUBSIDIARIOS = "14";
        public const string LINHA_MATERIAIS_DIVERSOS = "15";
        public const string LINHA_EMBALAGENS_CONSUMO = "16";
        public const string LINHA_OUTROS = "17";
        public const string LINHA_MAO_OBRA_PRODUTO = "18";
        public const string LINHA_SERVICO_A = "20";
        public const string LINHA_SERVICO_B = "21";
        public const string LINHA_SERVICO_C = "22";
        public const string LINHA_MAO_OBRA = "23";
        public const string LINHA_DESPESA = "24";
        public const string LINHA_ACERTOS = "30";
        public const string LINHA_DESC_MERCADORIAS = "40";
        public const string LINHA_DESC_SERVICOS = "41";
        public const string LINHA_PORTES = "50";
        public const string LINHA_OUTROS_SERVICOS = "51";
        /// <summary>
        /// LINHA_COMENTARIO_COM_ARTIGO and LINHA_ARTIGO_PAI are both "65", so a test against either
        /// matches the same lines. A C# switch cannot use both as case labels, since duplicate
        /// labels do not compile.
        /// </summary>
        public const string LINHA_COMENTARIO_COM_ARTIGO = "65";
        public const string LINHA_ADIANTAMENTOS = "90";
        public const string LINHA_COMENTARIO = "60";
        public const string LINHA_ARTIGO_PAI = "65";
        public const string LINHA_CUSTOSADICIONAIS = "70";
        public const string LINHA_DIF_CALCULO = "80";

        public const string LINHA_IMOBILIZADO = "91";

        #endregion
        #region Estados
        /// <summary>
        /// Document and line states share the letters "P" and "T", so a stored letter only has
        /// meaning alongside the set it is compared against.
        /// </summary>
        public const string EST_DOC_AGUARDA = "G";
        public const string EST_DOC_PENDENTE = "P";
        public const string EST_DOC_TRANSFORMADO = "T";
        public const string EST_DOC_REJEITADO = "R";

        public const string EST_LIN_PENDENTE = "P";
        public const string EST_LIN_FECHADO = "F";
        public const string EST_LIN_TRANSFORMADO = "T";
        /// <summary>
        /// "N" here is the same letter as EST_CAB_INT_ANULADO below.
        /// </summary>
        public const string EST_LIN_PEN_APROVACAO = "N";

        /// <summary>
        /// The header and line sets share "B", "A" and "F". Only the header set has "N".
        /// </summary>
        public const string EST_CAB_INT_ABERTO = "B";
        public const string EST_CAB_INT_APROVADO = "A";
        public const string EST_CAB_INT_FECHADO = "F";
        public const string EST_CAB_INT_ANULADO = "N";

        public const string EST_LIN_INT_ABERTO = "B";
        public const string EST_LIN_INT_APROVADO = "A";
        public const string EST_LIN_INT_FECHADO = "F";

        #endregion
        #region gcpbs37Module

        /// <summary>
        /// PARAM_STK and LIMITE_CRED use the same "0", "1" and "2", so a stored value alone does
        /// not tell which setting it belongs to.
        /// </summary>
        public const string PARAM_STK_IGNORAR = "0";
        public const string PARAM_STK_AVISAR = "1";
        public const string PARAM_STK_BLOQUEAR = "2";

        public const string LIMITE_CRED_IGNORAR = "0";
        public const string LIMITE_CRED_AVISAR = "1";
        public const string LIMITE_CRED_BLOQUEAR = "2";

        #region TipoDocumentoInternos
        public const int TipoDoc_INT_STANDARD = 0;
        public const int TipoDoc_INT_REQUIS_INTERNA = 1;
        public const int TipoDoc_INT_PEDIDO_PRECO = 2;
        public const int TipoDoc_INT_OPORT_VENDA = 3;
        public const int TipoDoc_INT_FOLHA_PROJ = 4;
        public const int TipoDoc_INT_REGIST_CONS = 5;
        #endregion

        #region TipoDocumentoCViagens
        public const int TipoDoc_CV_PEDIDO_COTACAO = 0;
        public const int TipoDoc_CV_COTACAO = 1;
        public const int TipoDoc_CV_ENCOMENDA = 2;
        public const int TipoDoc_CV_TRANSPORTE = 3;
        public const int TipoDoc_CV_FINANCEIRO = 4;

        #endregion

        #region TipoDocumentoStocks
        public const int TipoDoc_STK_STOCK_INICIAL = 0;
        public const int TipoDoc_STK_ENTRADA_STOCK = 1;
        public const int TipoDoc_STK_SAIDA_STOCK = 2;
        public const int TipoDoc_STK_TRANSFERENCIA_STOCK = 3;
        public const int TipoDoc_STK_COMPOSICAO = 4;
        public const int TipoDoc_STK_DECOMPOSICAO = 5;
        #endregion

        #region TipoDocumentoContasCorrentes
        /// <summary>
        /// This set starts at 1, while the other TipoDoc sets start at 0. A default int of 0
        /// matches no TipoDocCCT value, but it does match TipoDoc_INT_STANDARD,
        /// TipoDoc_STK_STOCK_INICIAL and TipoDocTES_MOVIMENTO.
        /// </summary>
        public const int TipoDocCCT_PENDENTE = 1;
        public const int TipoDocCCT_ADIANTAMENTO = 2;
        public const int TipoDocCCT_LIQUIDACAO = 3;
        public const int TipoDocCCT_COMPENSACAO = 4;
        public const int TipoDocCCT_TRANSFCONTAESTADO = 5;
        public const int TipoDocCCT_LIQCOMNOVOPEND = 6;
        public const int TipoDocCCT_DESCONTOTITULO = 7;
        public const int TipoDocCCT_REFORMATITULO = 8;
        public const int TipoDocCCT_VALOREXCESSO = 9;
        #endregion

        #region TipoDocumentoTesouraria
        public const int TipoDocTES_MOVIMENTO = 0;
        public const int TipoDocTES_TRANSFERENCIA = 1;
        public const int TipoDocTES_PAG_CARTAO = 2;
        public const int TipoDocTES_TALAO_DEP = 3;
        public const int TipoDocTES_ABERT_CAIXA = 4;
        public const int TipoDocTES_ENTR_CAIXA = 5;
        public const int TipoDocTES_SAIDA_CAIXA = 6;
        public const int TipoDocTES_FECHO_CAIXA = 7;
        public const int TipoDocTES_APL_FINANC = 8;
        public const int TipoDocTES_LIQ_APL_FINANC = 9;
        public const int TipoDocTES_CAP_APL_FINANC = 10;
        public const int TipoDocTES_TRANF_CHEQUES = 11;
        #endregion

        #region Nomes Módulos

        /// <summary>
        /// Each name method returns fixed text and reads no instance data. They are still instance
        /// members, so callers need a GcpBSConst object.
        /// </summary>
        public string NOME_MODULO_VENDAS()
        {
            return "Vendas";
        }

        public string NOME_MODULO_STOCKS()
        {
            return "Stocks";
        }

        public string NOME_MODULO_COMPRAS()
        {
            return "Compras";
        }
        public string NOME_MODULO_INTERNOS()
        {
            return "Internos";
        }

        public string NOME_MODULO_CCT()
        {
            return "Contas Correntes";
        }

        public string NOME_MODULO_TESOURARIA()
        {
            return "Tesouraria";
        }

        #endregion

        public string GetModuleList()
        {
            return
                "SELECT NULL AS Modulo, NULL AS Descricao  " + Environment.NewLine
                + "UNION " + Environment.NewLine + Sql.FormatSql("SELECT @1@, @2@ ", true, "@", false, MODULO_VENDAS, NOME_MODULO_VENDAS()) + Environment.NewLine
                + "UNION " + Environment.NewLine + Sql.FormatSql("SELECT @1@, @2@ ", true, "@", false, MODULO_COMPRAS, NOME_MODULO_COMPRAS()) + Environment.NewLine
                + "UNION " + Environment.NewLine + Sql.FormatSql("SELECT @1@, @2@ ", true, "@", false, MODULO_INTERNOS, NOME_MODULO_INTERNOS()) + Environment.NewLine
                 + "UNION " + Environment.NewLine + Sql.FormatSql("SELECT @1@, @2@ ", true, "@", false, MODULO_CCT, NOME_MODULO_CCT()) + Environment.NewLine
                + "UNION " + Environment.NewLine + Sql.FormatSql("SELECT @1@, @2@ ", true, "@", false, MODULO_TESOURARIA, NOME_MODULO_TESOURARIA()) + Environment.NewLine;

        }

        #endregion
        #region Rendimentos (utilizados no modulo CCT)
        public const string TIPORENDIMENTO_OUTRO = "O";
        #endregion
        #region TipoRetencao
        /// <summary>
        /// Declared out of numeric order. ESTADO is 0, so a default int means ESTADO, not OUTRA.
        /// </summary>
        public const int TIPORETENCAO_OUTRA = 1;
        public const int TIPORETENCAO_ESTADO = 0;
        public const int TIPORETENCAO_GARANTIA = 2;
        #endregion
        #region Filiais
        /// <summary>
        /// A string with leading zeros: a number 0 turned into text gives "0", which does not equal
        /// "000".
        /// </summary>
        public const string FILIAL_SEDE = "000";
        #endregion
        #region TipoEntidade
        /// <summary>
        /// Two integers, 0 and 1, so a default int equals TIPOENTIDADE_COMERCIAL.
        /// </summary>
        public const int TIPOENTIDADE_COMERCIAL = 0;
        public const int TIPOENTIDADE_FACTURACAO = 1;

        #endregion
    }

    /// <summary>
    /// Holds only constants, with no link in code to GcpBSConst.
    /// </summary>
    public class GprBSconst
    {
        #region Documentos
        //documentos automáticos de entrada e saída na ordem de fabrico correspondente
        public const string DOCUMENTO_ENTRADA_OF = "EOF";
        public const string DOCUMENTO_SAIDAPARA_OF = "SOF";
        #endregion

        #region planeamentoMP

        #region constantes Ordem de Fabrico
        //estados
        public const int OF_ESTADO_SIMULADA = 1;
        /// <summary>
        /// Order states run 1 to 5, so a default int of 0 matches none of them.
        /// </summary>
        public const int OF_ESTADO_POR_INICIAR = 2;
        public const int OF_ESTADO_EM_CURSO = 3;
        public const int OF_ESTADO_SUSPENSA = 4;
        public const int OF_ESTADO_TERMINADA = 5;

        #endregion

        #region constantes para operações das ordens de fabrico
        //estados
        public const int OFOper_ESTADO_POR_INICIAR = 7;
        /// <summary>
        /// Operation states run 7 to 9, so they never overlap the order states 1 to 5. Neither set
        /// uses 6, so a state number alone tells which set it comes from.
        /// </summary>
        public const int OFOper_ESTADO_EM_CURSO = 8;
        public const int OFOper_ESTADO_TERMINADA = 9;
        #endregion
        #endregion
    }

}
