/*
 * Defines only compile-time string constants, in five groups: log identifiers, the comma-separated
 * key-field lists that go with them, audit identifiers, category folder names, and readable labels
 * for the origins of dynamic operations. The class has no methods and no mutable state, so nothing
 * here runs; other code reads each value through the type name. Any link between a LOG_ identifier
 * and its LOG_CHAVE_ list, or between a LOG_ and a CAT_ name, exists only because the caller picks
 * matching constants. C# copies const values into every assembly that uses them at compile time,
 * so a changed value reaches callers only after they are rebuilt.
 */
namespace SOLRITO.Utils.PRI
{
    /// <summary>
    /// The class is public and not static, so it can be instantiated, but an instance gives nothing
    /// useful. C# lets const members be reached only through the type name, as in
    /// GcpBEConstLogAuditF4.LOG_Artigo, never through an instance. Adding a member here cannot
    /// affect existing callers, but renaming or removing one breaks every caller that names it.
    /// </summary>
    public class GcpBEConstLogAuditF4
    {
        #region Strings tabelas (código conta corrente, migração)
        /// <summary>
        /// Each LOG_ value is a literal identifier. If a caller compares it with C# ==, the
        /// comparison is ordinal and case-sensitive, so changing case or adding even one character
        /// gives a different identifier. Most LOG_ names have a LOG_CHAVE_ sibling in the next
        /// region with the same suffix. For example, LOG_Artigo pairs with LOG_CHAVE_Artigo, and
        /// both hold "Artigo".
        /// </summary>
        public const string LOG_Artigo                          = "Artigo";
        /// <summary>
        /// This constant and the Artigo-prefixed ones down to LOG_ArtigoUnidade have no LOG_CHAVE_
        /// constant with a matching suffix in this class. Callers that need key fields for these
        /// entries must find them elsewhere.
        /// </summary>
        public const string LOG_ArtigoArmazem                   = "ArtigoArmazem";
        public const string LOG_ArtigoCodBarras                 = "ArtigoCodBarras";
        public const string LOG_ArtigoComponente                = "ArtigoComponente";
        public const string LOG_ArtigoNumSerie                  = "ArtigoNumSerie";
        public const string LOG_ArtigoFornecedor                = "ArtigoFornecedor";
        /// <summary>
        /// The value does not follow the constant name. It equals CAT_AlteracaoPrecoMoeda, while
        /// CAT_ArtigoPrecos holds "ArtigoPrecos". So a LOG_ constant and the CAT_ constant with the
        /// same suffix do not always share a value and cannot be swapped for each other.
        /// </summary>
        public const string LOG_ArtigoPrecos                    = "AltPrcMoed";
        public const string LOG_ArtigoLote                      = "ArtigoLote";
        public const string LOG_ArtigoBarrasDim                 = "ArtigoBarrasDim";
        public const string LOG_ArtigoIdioma                    = "ArtigoIdioma";
        public const string LOG_ArtigoDimensao                  = "ArtigoDimensao";
        public const string LOG_ArtigoDimOrdem                  = "ArtigoDimOrdem";
        public const string LOG_ArtigoUnidade                   = "ArtigoUnidade";
        /// <summary>
        /// The value is spelled differently from the constant name, as the plural
        /// "EscaloesDescontos". It matches CAT_EscalaoDescontos character for character.
        /// </summary>
        public const string LOG_EscalaoDescontos                = "EscaloesDescontos";
        public const string LOG_Avenca                          = "Avenca";
        public const string LOG_Banco                           = "Banco";
        /// <summary>
        /// The matching key, LOG_CHAVE_DocTesouraria, lists five fields: the four shared by most
        /// document keys, plus ContaOrigem.
        /// </summary>
        public const string LOG_DocTesouraria                   = "DocTesouraria";
        public const string LOG_DocCompra                       = "DocCompra";
        public const string LOG_DocVenda                        = "DocVenda";
        /// <summary>
        /// The short values "EncCli" and "EncFor" are used unchanged by CAT_EncomendaCli and
        /// CAT_EncomendaFor. Their keys use the same four-field list as sales and purchase
        /// documents.
        /// </summary>
        public const string LOG_EncomendaCli                    = "EncCli";
        public const string LOG_EncomendaFor                    = "EncFor";
        public const string LOG_DocStk                          = "DocStk";
        /// <summary>
        /// The values from here down to LOG_Transferencia ("DocLiq", "LiqTit", "Recambio",
        /// "Reforma", "Transf") are each identical to the CAT_ constant with the same suffix. All
        /// five key lists are "Filial,TipoDoc,Serie,NumDoc".
        /// </summary>
        public const string LOG_Liquidacao                      = "DocLiq";
        public const string LOG_LiqTitulo                       = "LiqTit";
        public const string LOG_Recambio                        = "Recambio";
        public const string LOG_Reforma                         = "Reforma";
        public const string LOG_Transferencia                   = "Transf";
        /// <summary>
        /// Unlike the constants just above, this value ("CxPostos") differs from CAT_CaixaPostos
        /// ("CaixaPostos"). Its key, LOG_CHAVE_CaixaPostos, is the single field "CaixaPosto".
        /// </summary>
        public const string LOG_CaixaPostos                     = "CxPostos";
        /// <summary>
        /// Singular here but plural in CAT_Cliente ("Clientes"). Many entity entries follow this
        /// pattern, so copying a LOG_ value into a CAT_ constant, or the reverse, gives a different
        /// string.
        /// </summary>
        public const string LOG_Cliente                         = "Cliente";
        public const string LOG_CondPag                         = "CondPag";
        public const string LOG_Dimensao                        = "Dimensao";
        /// <summary>
        /// There are seven TabDoc identifiers, and six have a key constant; TabDocPOS does not.
        /// LOG_CHAVE_TabDocBNC is "Movimento", while the other five keys are all "Documento".
        /// </summary>
        public const string LOG_TabDocBNC                       = "TabDocBNC";
        public const string LOG_TabDocPOS                       = "TabDocPOS";
        public const string LOG_TabDocCCT                       = "TabDocCCT";
        public const string LOG_TabDocCMP                       = "TabDocCMP";
        public const string LOG_TabDocTes                       = "TabDocTes";
        public const string LOG_TabDocSTK                       = "TabDocSTK";
        public const string LOG_TabDocVND                       = "TabDocVND";
        public const string LOG_Etiqueta                        = "Etiqueta";
        public const string LOG_Familia                         = "Familia";
        public const string LOG_Formula                         = "Formula";
        public const string LOG_Fornecedor                      = "Fornecedor";
        public const string LOG_Idioma                          = "Idioma";
        public const string LOG_Impressora                      = "Impressora";
        /// <summary>
        /// Each of the seven Intrastat identifiers from here to LOG_IntrastatRegiao has a one- or
        /// two-field key. For NaturezaB the key is "NaturezaA,NaturezaB", which begins with the
        /// whole NaturezaA key.
        /// </summary>
        public const string LOG_IntrastatCondEntrega            = "IntCndEnt";
        public const string LOG_IntrastatMercadoria             = "IntMerc";
        public const string LOG_IntrastatModoTransp             = "IntTransp";
        public const string LOG_IntrastatNaturezaA              = "IntNatA";
        public const string LOG_IntrastatNaturezaB              = "IntNatB";
        public const string LOG_IntrastatPorto                  = "IntPorto";
        public const string LOG_IntrastatRegiao                 = "IntRegiao";
        /// <summary>
        /// "IVA" is used unchanged as the log identifier, the key field in LOG_CHAVE_IVA and the
        /// folder name in CAT_IVA.
        /// </summary>
        public const string LOG_IVA                             = "IVA";
        public const string LOG_Marca                           = "Marca";
        /// <summary>
        /// LOG_CHAVE_Modelo is "Marca,Modelo", so the model key starts with the single-field Marca
        /// key used for LOG_Marca.
        /// </summary>
        public const string LOG_Modelo                          = "Modelo";
        public const string LOG_Unidade                         = "Unidade";
        /// <summary>
        /// Its key lists UnidadeOrigem before UnidadeDestino. The order written is the only order
        /// the string carries.
        /// </summary>
        public const string LOG_UnidadeConversao                = "UnidadeConversao";
        /// <summary>
        /// One log identifier and one key ("Documento,Serie") cover series. The category region has
        /// five separate series folders: SeriesVendas, SeriesCompras, SeriesStocks, SeriesCCT and
        /// SeriesTesouraria.
        /// </summary>
        public const string LOG_Series                          = "Series";
        public const string LOG_ModeloPOS                       = "ModeloPOS";
        public const string LOG_ModoExp                         = "ModoExp";
        public const string LOG_Moeda                           = "Moeda";
        /// <summary>
        /// The key for this entry uses the Original-suffixed document fields plus Conta, not the
        /// plain Filial,TipoDoc,Serie,NumDoc list.
        /// </summary>
        public const string LOG_MovimentoBancario               = "MovBancos";
        /// <summary>
        /// Keyed by "ID,Rubrica", a two-part key made of an ID and a rubric.
        /// </summary>
        public const string LOG_MovimentosDivididos             = "MovBancosDivididos";
        public const string LOG_TesourariaMovManual             = "TesMvMan";
        public const string LOG_OpFutura                        = "OpFutura";
        public const string LOG_OutroTerceiro                   = "OutroTer";
        public const string LOG_Pais                            = "Pais";
        /// <summary>
        /// The value is the full word, not an abbreviation, and is identical to CAT_TipoDocTes. Its
        /// key field is "TipoDocumento".
        /// </summary>
        public const string LOG_TipoDocTes                      = "TipoDocumentoTesouraria";
        /// <summary>
        /// LOG_CHAVE_Pendente has seven fields: Filial, Modulo, TipoDoc, Serie, NumDocInt,
        /// NumPrestacao and NumTransferencia. Splitting it on commas gives seven parts.
        /// </summary>
        public const string LOG_Pendente                        = "Pendente";
        /// <summary>
        /// The value is plural ("Actividades") and the key is just "ID". No CAT_ constant in this
        /// class has the Actividade suffix.
        /// </summary>
        public const string LOG_Actividade                      = "Actividades";
        public const string LOG_Reconciliacao                   = "Reconcil";
        /// <summary>
        /// The key for this rule has four fields, ending in the generic Campo1 and Campo2.
        /// LOG_CHAVE_Comissoes uses the same Campo1,Campo2 ending.
        /// </summary>
        public const string LOG_RegraDescPrec                   = "RgrDscPrc";
        /// <summary>
        /// The key for supplier price rules has five fields: TipoRegra, Fornecedor, Moeda, Artigo
        /// and Unidade.
        /// </summary>
        public const string LOG_RegraPrecDescForn               = "RgrPrcDscFrn";
        public const string LOG_RubricaBNC                      = "RubricaBNC";
        public const string LOG_Seccao                          = "Seccao";
        public const string LOG_TipoDimensao                    = "TipoDim";
        public const string LOG_TipoTerceiro                    = "TpTerceir";
        public const string LOG_Vendedor                        = "Vendedor";
        public const string LOG_Visor                           = "Visor";
        public const string LOG_Balanca                         = "Balanca";
        /// <summary>
        /// Keyed by "ID", like several other identifiers in this region.
        /// </summary>
        public const string LOG_DevolucaoVenda                  = "DevolucaoV";
        public const string LOG_TemplateDocVenda                = "TemplateDocVenda";
        public const string LOG_EstadosConta                    = "EstadosConta";
        public const string LOG_Zona                            = "Zona";
        public const string LOG_ContaBNC                        = "ContaBNC";
        public const string LOG_Armazem                         = "Armazem";
        public const string LOG_Garantia                        = "Garantia";
        /// <summary>
        /// "Params" pairs with CAT_Parametros, which is "Parametros". This class declares no
        /// LOG_CHAVE_ constant with the Parametros suffix.
        /// </summary>
        public const string LOG_Parametros                      = "Params";
        /// <summary>
        /// LOG_CHAVE_TalaoDeposito ends in "Numero", not "NumDoc". Code that expects the common
        /// four-field document key gets a different last field name for this entry.
        /// </summary>
        public const string LOG_TalaoDeposito                   = "TalaoDep";
        public const string LOG_TipoConta                       = "TipoConta";
        public const string LOG_TipoContacto                    = "TpContact";
        public const string LOG_TipoEncargo                     = "TipoEncargos";
        /// <summary>
        /// LOG_CHAVE_Titulo shares its first six fields with LOG_CHAVE_Pendente, but its seventh
        /// field is TipoEntidade instead of NumTransferencia.
        /// </summary>
        public const string LOG_Titulo                          = "Titulo";
        /// <summary>
        /// Aceite and DescontoTit both use the common key "Filial,TipoDoc,Serie,NumDoc".
        /// </summary>
        public const string LOG_Aceite                          = "Aceite";
        public const string LOG_DescontoTit                     = "DescTitulo";
        /// <summary>
        /// From here to LOG_IntrastatProcessamento, the abbreviated values have no LOG_CHAVE_
        /// counterparts. Most are identical to the CAT_ constant with the same suffix, for example
        /// "LigaCBL", "RecTotDeb" and "AltCodigos".
        /// </summary>
        public const string LOG_LigacaoCBL                      = "LigaCBL";
        public const string LOG_LigacaoTesouraria               = "LigaTes";
        public const string LOG_ReconstrucaoTotaisDeb           = "RecTotDeb";
        public const string LOG_ReconstrucaoBancaria            = "RecBancos";
        public const string LOG_ReconstrucaoEstadoEnc           = "RecEstEnc";
        public const string LOG_ReconstrucaoDifArredCamb        = "RecDifCA";
        /// <summary>
        /// "RecNumSerie" has no CAT_ constant with the same suffix, unlike the other Reconstrucao
        /// entries around it.
        /// </summary>
        public const string LOG_ReconstrucaoNumerosSerie        = "RecNumSerie";
        public const string LOG_AlteracaoCodigos                = "AltCodigos";
        public const string LOG_AlteracaoTipoUtilBNC            = "AltTpUtBNC";
        /// <summary>
        /// "TipoOper" differs from CAT_TipoOperacao ("TiposOperacao"). Its key field is
        /// "TipoOperacao".
        /// </summary>
        public const string LOG_TipoOperacao                    = "TipoOper";
        public const string LOG_AlteracaoPreco                  = "AltPreco";
        public const string LOG_EmissaoCheques                  = "EmissaoCHQ";
        public const string LOG_RecalculoStocks                 = "RecStocks";
        public const string LOG_IntrastatProcessamento          = "IntProcess";
        /// <summary>
        /// "ComissVend" differs from CAT_Comissoes ("Comissoes"). Its key has four fields, starting
        /// with Moeda and TipoComissao.
        /// </summary>
        public const string LOG_Comissoes                       = "ComissVend";
        public const string LOG_RubricaTesouraria               = "RubTesour";

        /// <summary>
        /// The key for DocCaixa is the single field "Documento". The key for DocEncargos is
        /// "Encargo,ValorDistribuir,TipoDistribuicao".
        /// </summary>
        public const string LOG_DocumentoCaixa                  = "DocCaixa";
        public const string LOG_DocEncargo                      = "DocEncargos";

        /// <summary>
        /// The matching key constants here do not share these exact suffixes. Contactos uses
        /// LOG_CHAVE_Contacto ("TipoEntidade,TipoContacto"), and MoradasAlternativas uses
        /// LOG_CHAVE_MoradaAlternativa. A lookup that builds a key constant name from the LOG_
        /// suffix would not find them.
        /// </summary>
        public const string LOG_Contactos                       = "Contactos";
        public const string LOG_MoradasAlternativas             = "MoradasAlt";
        public const string LOG_EntidadeAssociada               = "EntAssoc";
        public const string LOG_EntidadePublica                 = "EntPublica";
        public const string LOG_Socio                           = "Socio";
        /// <summary>
        /// LOG_CHAVE_DocInventario is "Data,Armazem", a date field followed by a warehouse field.
        /// </summary>
        public const string LOG_DocInventario                   = "DocInventario";
        public const string LOG_OutraRetencao                   = "OutrRetencao";
        public const string LOG_TipoRendimento                  = "TRendimento";
        /// <summary>
        /// Its key starts with IDHistorico, followed by Entidade and TipoEntidade.
        /// </summary>
        public const string LOG_ResumoRetencao                  = "RRetencao";

        /// <summary>
        /// The sales and purchase flow identifiers share one key constant, LOG_CHAVE_Fluxo
        /// ("Fluxo"), not one each.
        /// </summary>
        public const string LOG_FluxosVenda                     = "FluxosVenda";
        public const string LOG_FluxosCompra                    = "FluxosCompra";

        /// <summary>
        /// "TiposMovimento" has no LOG_CHAVE_ constant. "TipoActividade" has
        /// LOG_CHAVE_TipoActividade, which is also "TipoActividade".
        /// </summary>
        public const string LOG_TipoMovimento                   = "TiposMovimento";
        public const string LOG_TipoActividade                  = "TipoActividade";

        public const string LOG_Autorizacao                     = "Autorizacao";
        public const string LOG_Estrategia                      = "Estrategias";
        /// <summary>
        /// LOG_CHAVE_SubFamilia is "Familia,SubFamilia", so a sub-family key starts with the
        /// single-field Familia key.
        /// </summary>
        public const string LOG_SubFamilia                      = "SubFamilia";

        /// <summary>
        /// LOG_Moedas has the same value as LOG_Moeda ("Moeda"), and LOG_CHAVE_Moedas equals
        /// LOG_CHAVE_Moeda. Code that compares by value cannot tell the two names apart.
        /// LOG_CHAVE_MoedasHistorico ("Moeda,Data") has no LOG_ sibling.
        /// </summary>
        public const string LOG_Moedas                          = "Moeda";
        
        /// <summary>
        /// Keys for this group: Anexo uses "ID", FormatoImportacao uses "Formato",
        /// DetFormatoImportacao uses "IdDetalhe" and NomenclaturaBancaria uses "Banco,MovimBanco".
        /// </summary>
        public const string LOG_Anexo                           = "Anexo";
        public const string LOG_DescritivosCC                   = "DescritivosCC";
        public const string LOG_FormatoImportacao               = "FormImportacao";
        public const string LOG_DetFormatoImportacao            = "DetFormImportacao";
        public const string LOG_NomenclaturaBancaria            = "NomencBancaria";
        /// <summary>
        /// Both bank statement keys are "Id", with a lowercase d. Under case-sensitive comparison
        /// this is a different field name from the "ID" used by other keys.
        /// </summary>
        public const string LOG_ExtractoBancario                = "ExtractoBancario";
        public const string LOG_LinhaExtractoBancario           = "LinhaExtBancario";
        /// <summary>
        /// The value ends in "Alt". Its key constant is LOG_CHAVE_ImpostoSelo (singular), holding
        /// "ImpostoSelo".
        /// </summary>
        public const string LOG_ImpostosSelo                    = "ImpostosSeloAlt";

        // PARAMETROS B2B
        public const string LOG_LocalOperacao                   = "LocaisOperacao";
        /// <summary>
        /// From here to the end of the region, each line declares a log identifier and its
        /// LOG_CHAVE_ list side by side, so both change together. The LocaisOperacao identifier
        /// declared just above takes its key from LOG_CHAVE_LocaisOperacao ("Local") in the next
        /// region.
        /// </summary>
        public const string LOG_B2BAnexo                        = "B2BAnexo";                       public const string LOG_CHAVE_B2BAnexo                       = "";
        public const string LOG_B2BMailConfig                   = "B2BMailConfig ";                 public const string LOG_CHAVE_B2BMailConfig                  = "";
        public const string LOG_B2BMail                         = "B2BMail ";                       public const string LOG_CHAVE_B2BMail                        = "";
        /// <summary>
        /// Most B2B entries from here down are keyed by the single field "ID".
        /// </summary>
        public const string LOG_B2BTransacao                    = "B2BTransacao";                   public const string LOG_CHAVE_B2BTransacao                   = "ID";
        public const string LOG_B2BNotificacaoAnexo             = "B2BNotificacaoAnexo";            public const string LOG_CHAVE_B2BNotificacaoAnexo            = "ID";
        public const string LOG_B2BTransacaoAnexo               = "B2BTransacaoAnexo";              public const string LOG_CHAVE_B2BTransacaoAnexo              = "ID";
        public const string LOG_B2BNotificacao                  = "B2BNotificacao";                 public const string LOG_CHAVE_B2BNotificacao                 = "ID";
        public const string LOG_B2BTipoNotificacao              = "B2BTiposNotificacao";            public const string LOG_CHAVE_B2BTipoNotificacao             = "ID";
        public const string LOG_B2BTipoTransacao                = "B2BTiposTrans";                  public const string LOG_CHAVE_B2BTipoTransacao               = "ID";
        public const string LOG_ParametrosB2B                   = "ParametrosB2B";                  public const string LOG_CHAVE_ParametrosB2B                  = "ID";
        /// <summary>
        /// ArtigoCliente is keyed by two fields, Artigo then Cliente. No other constant in this B2B
        /// block has a two-field key.
        /// </summary>
        public const string LOG_ArtigoCliente                   = "ArtigoCliente";                  public const string LOG_CHAVE_ArtigoCliente                  = "Artigo,Cliente";
        public const string LOG_B2BEquivalencia                 = "B2BEquivalencia";                public const string LOG_CHAVE_B2BEquivalencia                = "ID";
        #endregion

        #region Strings chaves para os logs (código conta corrente, migração)
        /// <summary>
        /// Each LOG_CHAVE_ value is a list of field names separated by commas, with no spaces.
        /// Splitting "Filial,TipoDoc,Serie,NumDoc" on commas gives four names in the order written.
        /// A single-field key such as "ID" gives one.
        /// </summary>
        public const string LOG_CHAVE_Actividade                = "ID";
        public const string LOG_CHAVE_Artigo                    = "Artigo";
        public const string LOG_CHAVE_Avenca                    = "Avenca";
        public const string LOG_CHAVE_Banco                     = "Banco";
        public const string LOG_CHAVE_DocTesouraria             = "Filial,TipoDoc,Serie,NumDoc,ContaOrigem";
        /// <summary>
        /// Twelve key constants in this class hold exactly "Filial,TipoDoc,Serie,NumDoc", including
        /// those for sales, purchase, stock, order and settlement documents. They are separate
        /// constants, so editing one changes only that key.
        /// </summary>
        public const string LOG_CHAVE_DocCompra                 = "Filial,TipoDoc,Serie,NumDoc";
        public const string LOG_CHAVE_DocVenda                  = "Filial,TipoDoc,Serie,NumDoc";
        public const string LOG_CHAVE_DocInventario             = "Data,Armazem";
        public const string LOG_CHAVE_EncomendaCli              = "Filial,TipoDoc,Serie,NumDoc";
        public const string LOG_CHAVE_EncomendaFor              = "Filial,TipoDoc,Serie,NumDoc";
        public const string LOG_CHAVE_DocStk                    = "Filial,TipoDoc,Serie,NumDoc";
        public const string LOG_CHAVE_Liquidacao                = "Filial,TipoDoc,Serie,NumDoc";
        public const string LOG_CHAVE_LiqTitulo                 = "Filial,TipoDoc,Serie,NumDoc";
        public const string LOG_CHAVE_Recambio                  = "Filial,TipoDoc,Serie,NumDoc";
        public const string LOG_CHAVE_Reforma                   = "Filial,TipoDoc,Serie,NumDoc";
        public const string LOG_CHAVE_Transferencia             = "Filial,TipoDoc,Serie,NumDoc";
        public const string LOG_CHAVE_CaixaPostos               = "CaixaPosto";
        public const string LOG_CHAVE_Cliente                   = "Cliente";
        public const string LOG_CHAVE_CondPag                   = "CondPag";
        public const string LOG_CHAVE_Dimensao                  = "Dimensao";
        /// <summary>
        /// Bank document tables are keyed by "Movimento". The five TabDoc keys below all use
        /// "Documento".
        /// </summary>
        public const string LOG_CHAVE_TabDocBNC                 = "Movimento";
        public const string LOG_CHAVE_TabDocCCT                 = "Documento";
        public const string LOG_CHAVE_TabDocCMP                 = "Documento";
        public const string LOG_CHAVE_TabDocTes                 = "Documento";
        public const string LOG_CHAVE_TabDocSTK                 = "Documento";
        public const string LOG_CHAVE_TabDocVND                 = "Documento";
        public const string LOG_CHAVE_Etiqueta                  = "Etiqueta";
        public const string LOG_CHAVE_Familia                   = "Familia";
        public const string LOG_CHAVE_Formula                   = "Formula";
        public const string LOG_CHAVE_Fornecedor                = "Fornecedor";
        public const string LOG_CHAVE_Idioma                    = "Idioma";
        public const string LOG_CHAVE_IVA                       = "IVA";
        public const string LOG_CHAVE_Marca                     = "Marca";
        public const string LOG_CHAVE_Modelo                    = "Marca,Modelo";
        public const string LOG_CHAVE_Unidade                   = "Unidade";
        public const string LOG_CHAVE_UnidadeConversao          = "UnidadeOrigem,UnidadeDestino";
        public const string LOG_CHAVE_Series                    = "Documento,Serie";
        public const string LOG_CHAVE_ModoExp                   = "ModoExp";
        public const string LOG_CHAVE_Moeda                     = "Moeda";
        /// <summary>
        /// Five fields: the four document fields with the Original suffix, then Conta. Splitting on
        /// commas gives five parts, with Conta last.
        /// </summary>
        public const string LOG_CHAVE_MovimentoBancario         = "FilialOriginal,TipoDocOriginal,SerieOriginal,NumDocOriginal,Conta";
        public const string LOG_CHAVE_MovimentosDivididos       = "ID,Rubrica";
        public const string LOG_CHAVE_TesourariaMovManual       = "NumMv";
        public const string LOG_CHAVE_OpFutura                  = "Operacao";
        public const string LOG_CHAVE_OutroTerceiro             = "Terceiro";
        public const string LOG_CHAVE_Pais                      = "Pais";
        public const string LOG_CHAVE_TipoDocTes                = "TipoDocumento";
        public const string LOG_CHAVE_Pendente                  = "Filial,Modulo,TipoDoc,Serie,NumDocInt,NumPrestacao,NumTransferencia";
        /// <summary>
        /// No LOG_ identifier in this class has the Historico suffix to pair with this key.
        /// </summary>
        public const string LOG_CHAVE_Historico                 = "ID";
        /// <summary>
        /// Three fields: Conta, Reconciliacao and DataExtrato, in that order.
        /// </summary>
        public const string LOG_CHAVE_Reconciliacao             = "Conta,Reconciliacao,DataExtrato";
        public const string LOG_CHAVE_RegraDescPrec             = "TipoRegra,Moeda,Campo1,Campo2";
        /// <summary>
        /// Five fields. This is the longest rule key here, one more than LOG_CHAVE_RegraDescPrec.
        /// </summary>
        public const string LOG_CHAVE_RegraPrecDescForn         = "TipoRegra,Fornecedor,Moeda,Artigo,Unidade";
        public const string LOG_CHAVE_RubricaBNC                = "Rubrica";
        public const string LOG_CHAVE_Seccao                    = "Seccao";
        public const string LOG_CHAVE_TipoDimensao              = "TipoDimensao";
        public const string LOG_CHAVE_TipoTerceiro              = "TipoTerceiro";
        public const string LOG_CHAVE_Vendedor                  = "Vendedor";
        public const string LOG_CHAVE_Zona                      = "Zona";
        public const string LOG_CHAVE_ContaBNC                  = "Conta";
        public const string LOG_CHAVE_Armazem                   = "Armazem";
        public const string LOG_CHAVE_Garantia                  = "Garantia";
        /// <summary>
        /// Holds "Conta", the same as LOG_CHAVE_ContaBNC. The two keys are equal as strings even
        /// though their identifiers differ ("TipoConta" and "ContaBNC").
        /// </summary>
        public const string LOG_CHAVE_TipoConta                 = "Conta";
        public const string LOG_CHAVE_TipoContacto              = "TipoContacto";
        public const string LOG_CHAVE_Contacto                  = "TipoEntidade,TipoContacto";
        public const string LOG_CHAVE_TipoEncargo               = "Encargo";
        /// <summary>
        /// Seven fields, the first six equal to those of LOG_CHAVE_Pendente. Splitting on commas
        /// gives seven parts, with TipoEntidade last.
        /// </summary>
        public const string LOG_CHAVE_Titulo                    = "Filial,Modulo,TipoDoc,Serie,NumDocInt,NumPrestacao,TipoEntidade";
        public const string LOG_CHAVE_Aceite                    = "Filial,TipoDoc,Serie,NumDoc";
        public const string LOG_CHAVE_DescontoTit               = "Filial,TipoDoc,Serie,NumDoc";
        public const string LOG_CHAVE_TipoOperacao              = "TipoOperacao";
        public const string LOG_CHAVE_IntrastatCondEntrega      = "CondEntrega";
        public const string LOG_CHAVE_IntrastatMercadoria       = "Mercadoria";
        public const string LOG_CHAVE_IntrastatModoTransp       = "ModoTransp";
        public const string LOG_CHAVE_IntrastatNaturezaA        = "NaturezaA";
        /// <summary>
        /// The value starts with the whole NaturezaA key, so a NaturezaB entry is identified by
        /// both natures, in that order.
        /// </summary>
        public const string LOG_CHAVE_IntrastatNaturezaB        = "NaturezaA,NaturezaB";
        public const string LOG_CHAVE_IntrastatPorto            = "Porto";
        public const string LOG_CHAVE_IntrastatRegiao           = "Regiao";
        public const string LOG_CHAVE_Impressora                = "Impressora";
        public const string LOG_CHAVE_Visor                     = "Visor";
        public const string LOG_CHAVE_Balanca                   = "Balanca";
        public const string LOG_CHAVE_DevolucaoVenda            = "ID";
        public const string LOG_CHAVE_TemplateDocVenda          = "Template";
        public const string LOG_CHAVE_EstadosConta              = "EstadosConta";
        /// <summary>
        /// Four fields. The last two are the generic Campo1 and Campo2 also used by
        /// LOG_CHAVE_RegraDescPrec.
        /// </summary>
        public const string LOG_CHAVE_Comissoes                 = "Moeda,TipoComissao,Campo1,Campo2";
        public const string LOG_CHAVE_RubricaTesouraria         = "Rubrica";
        public const string LOG_CHAVE_DocumentoCaixa            = "Documento";
        /// <summary>
        /// Four fields, pairing an entity and its type with an associated entity and its type.
        /// Splitting on commas gives four parts.
        /// </summary>
        public const string LOG_CHAVE_EntidadeAssociada         = "Entidade,TipoEntidade,EntidadeAssociada,TipoEntidadeAssociada";
        public const string LOG_CHAVE_EntidadePublica           = "EntidadePublica";
        public const string LOG_CHAVE_Socio                     = "Socio";
        /// <summary>
        /// Four fields. The last two names are written "TipoEntidadeRentencao" and
        /// "EntidadeRentencao", exactly as they appear in the string.
        /// </summary>
        public const string LOG_CHAVE_OutraRetencao             = "TipoEntidade,Entidade,TipoEntidadeRentencao,EntidadeRentencao";
        public const string LOG_CHAVE_TipoRendimento            = "TipoRendimento";
        public const string LOG_CHAVE_ResumoRetencao            = "IDHistorico,Entidade,TipoEntidade";
        public const string LOG_CHAVE_Fluxo                     = "Fluxo";
        /// <summary>
        /// Ends in "Numero" where most document keys end in "NumDoc".
        /// </summary>
        public const string LOG_CHAVE_TalaoDeposito             = "Filial,TipoDoc,Serie,Numero";
        public const string LOG_CHAVE_TipoActividade            = "TipoActividade";
        public const string LOG_CHAVE_Autorizacao               = "Autorizacao";
        public const string LOG_CHAVE_Estrategia                = "Estrategia";
        public const string LOG_CHAVE_MoradaAlternativa         = "MoradaAlternativa";
        public const string LOG_CHAVE_SubFamilia                = "Familia,SubFamilia";
        public const string LOG_CHAVE_Moedas                    = "Moeda";
        /// <summary>
        /// Two fields, Moeda then Data. It extends the single-field currency key with a date.
        /// </summary>
        public const string LOG_CHAVE_MoedasHistorico           = "Moeda,Data";
        public const string LOG_CHAVE_Anexo                     = "ID";
        public const string LOG_CHAVE_DescritivosCC             = "Descricao";
        public const string LOG_CHAVE_DocEncargo                = "Encargo,ValorDistribuir,TipoDistribuicao";
        public const string LOG_CHAVE_FormatoImportacao         = "Formato";
        public const string LOG_CHAVE_DetFormatoImportacao      = "IdDetalhe";
        public const string LOG_CHAVE_NomenclaturaBancaria      = "Banco,MovimBanco";
        /// <summary>
        /// Lowercase "Id" here and on the next line. Keys elsewhere use uppercase "ID", and a
        /// case-sensitive comparison treats the two as different.
        /// </summary>
        public const string LOG_CHAVE_ExtractoBancario          = "Id";
        public const string LOG_CHAVE_LinhaExtractoBancario     = "Id";
        public const string LOG_CHAVE_ImpostoSelo               = "ImpostoSelo";
        /// <summary>
        /// The key for LOG_LocalOperacao. Its suffix follows the value "LocaisOperacao", not the
        /// LOG_ constant name.
        /// </summary>
        public const string LOG_CHAVE_LocaisOperacao            = "Local";


        #endregion
        #region Strings auditorias
        //Entidades
        public const string AuditClientes                               = "mnuTabClientes";
        /// <summary>
        /// Most audit values in this region carry a lowercase "mnu" prefix followed by a name. They
        /// are independent of the LOG_ and CAT_ values; for example, AuditClientes is
        /// "mnuTabClientes", while LOG_Cliente is "Cliente".
        /// </summary>
        public const string AuditFornecedores                           = "mnuTabFornecedores";
        public const string AuditOutrosTerceiros                        = "mnuTabOutros";
        public const string AuditSocios                                 = "mnuTabSocios";
        public const string AuditEntidadesPublicas                      = "mnuTabEstado";

        //Produtos
        public const string AuditArtigos                                = "MnuTabArtigo";
        /// <summary>
        /// MnuTabArtigo, just above, starts with an uppercase M, unlike its neighbours. If compared
        /// with C# ==, it will not equal a lowercase "mnuTabArtigo".
        /// </summary>
        public const string AuditFamilias                               = "mnuTabFamilias";
        public const string AuditSeccoes                                = "mnuTabSeccoes";

        //Outros
        public const string AuditVendedores                             = "mnuTabVendedores";
        public const string AuditBancos                                 = "mnuTabBancos";
        public const string AuditZonas                                  = "mnuTabZonas";
        public const string AuditMoedas                                 = "mnuTabMoedas";
        public const string AuditContasBancos                           = "mnuTabContasBancarias";

        //Documentos
        public const string AuditDocumentosCCT                          = "mnuTabDocCC";
        public const string AuditDocumentosCompra                       = "mnuTabDocComp";
        public const string AuditDocumentosVenda                        = "mnuTabDocVnd";
        public const string AuditDocumentosStock                        = "mnuTabDocStk";
        public const string AuditDocumentosTesouraria                   = "mnuTabDocTes";
        public const string AuditDocumentosBancos                       = "mnuTabMovimentosBancarios";

        //Tabelas
        public const string AuditRubricasBancos                         = "mnuTabRubricasBancarias";
        public const string AuditRegrasDescPrec                         = "mnuTabGrelhasDescPrec";
        public const string AuditRegrasComissoes                        = "mnuTabGrelhasComissoes";
        public const string AuditIntrastatMercadoria                    = "mnuTabMercadoria";
        public const string AuditIntrastatModoTransp                    = "mnuTabTransp";
        public const string AuditIntrastatCondEntrega                   = "mnuTabCondEnt";
        public const string AuditIntrastatNatA                          = "mnuTabNaturezas";
        public const string AuditIntrastatPorto                         = "mnuTabPorto";
        public const string AuditIntrastatRegiao                        = "mnuTabRegiao";
        public const string AuditCaixaPostos                            = "mnuTabPosPostosVenda";
        public const string AuditTipoTerceiros                          = "mnuTabTipoTerceiros";
        public const string AuditArmazens                               = "mnuTabArmazens";
        public const string AuditAvencas                                = "mnuTabAvencas";
        public const string AuditCondPag                                = "mnuTabCondPag";
        public const string AuditDimensoes                              = "mnuTabDimensoes";
        public const string AuditEtiquetas                              = "mnuTabEtiquetas";
        public const string AuditAutorizacoes                           = "mnuTabAutorizacoes";
        /// <summary>
        /// This value has no "mnu" prefix and ends in "Visualizar". Like the neighbouring entries,
        /// it is defined only here, with no link to the other constants.
        /// </summary>
        public const string AuditEstrategias                            = "TabEstrategiasVisualizar";
        public const string AuditFormulas                               = "mnuTabFormulas";
        public const string AuditIva                                    = "mnuTabIva";
        public const string AuditGarantias                              = "mnuTabPrazosGarantia";
        public const string AuditIdiomas                                = "mnuTabIdiomas";
        /// <summary>
        /// The value "mnuTabBancarias" does not repeat the words of the constant name. Use the
        /// value as written.
        /// </summary>
        public const string AuditOpFuturas                              = "mnuTabBancarias";
        public const string AuditModosExp                               = "mnuTabModosExp";
        public const string AuditPaises                                 = "mnuTabPaises";
        public const string AuditDistritos                              = "mnuTabDistritos";
        public const string AuditImpressoras                            = "mnuTabPosImpressoras";
        public const string AuditVisores                                = "mnuTabPosVisores";
        public const string AuditBalancas                               = "mnuTabPosBalancas";
        public const string AuditTemplates                              = "mnuTemplateDocVenda";
        public const string AuditEstadosConta                           = "mnuEstadosConta";
        public const string AuditRubricasTesouraria                     = "mnuTabRubricasTesouraria";
        public const string AuditTiposConta                             = "mnuTabTiposConta";
        public const string AuditTiposRendimento                        = "mnuTabTiposRendimento";
        public const string AuditTiposContacto                          = "mnuTabTipoContactos";
        public const string AuditTiposEncargo                           = "mnuTabTiposEncargos";
        public const string AuditTiposDimensao                          = "mnuTabTipoDim";
        public const string AuditTiposOperacao                          = "mnuTabTipoOperacoes";
        public const string AuditMarcas                                 = "mnuTabMarcas";
        public const string AuditUnidades                               = "mnuTabUnidades";
        /// <summary>
        /// Remuneracoes and Funcionarios, and from here to FichasImobilizado also Sindicatos,
        /// Independentes and Actividades, are audit identifiers with no LOG_ constant of the same
        /// suffix in this class.
        /// </summary>
        public const string AuditRemuneracoes                           = "mnuDProcRemuneracoes";
        public const string AuditActividades                            = "mnuTabActividade";
        public const string AuditFuncionarios                           = "mnuTabFunc";
        /// <summary>
        /// This value does not follow the mnuTab pattern. It has the "mnuIns" prefix and ends in
        /// "Visualizar".
        /// </summary>
        public const string AuditSindicatos                             = "mnuInsSindicatosVisualizar";
        public const string AuditIndependentes                          = "mnuTabIndependente";
        public const string AuditTiposActividade                        = "mnuTabTiposActividade";
        public const string AuditFichasImobilizado                      = "mnuUtilLigImo";
        public const string AuditDescritivosCC                          = "mnuTabDescritivosCC";
        /// <summary>
        /// A plain name with no "mnu" prefix, differing from every other audit value here.
        /// </summary>
        public const string AuditAlterarDocumentoAposInventario         = "AlterarDocumentoAposInventario";
        #endregion
        #region Strings directorias nas categorias
        /// <summary>
        /// CAT_ values are folder names for categories. Many are the plural of the LOG_ value, for
        /// example "Clientes" for "Cliente", while others repeat the LOG_ value exactly. Neither
        /// form can be derived from the other, so each must be read here.
        /// </summary>
        public const string CAT_Artigo                      = "Artigo";
        public const string CAT_ArtigoArmazem               = "ArtigoArmazem";
        /// <summary>
        /// DescontosFornecedor has no LOG_ constant with the same suffix in this class.
        /// </summary>
        public const string CAT_DescontosFornecedor         = "DescontosFornecedor";
        public const string CAT_ArtigoCodBarras             = "ArtigoCodBarras";
        public const string CAT_ArtigoComponente            = "ArtigoComponente";
        public const string CAT_ArtigoNumSerie              = "ArtigoNumSerie";
        public const string CAT_ArtigoFornecedor            = "ArtigoFornecedor";
        public const string CAT_ArtigoPrecos                = "ArtigoPrecos";
        public const string CAT_ArtigoLote                  = "ArtigoLote";
        public const string CAT_ArtigoCliente               = "ArtigoCliente";
        public const string CAT_ArtigoBarrasDim             = "ArtigoBarrasDim";
        public const string CAT_ArtigoIdioma                = "ArtigoIdioma";
        public const string CAT_ArtigoDimensao              = "ArtigoDimensao";
        public const string CAT_ArtigoDimOrdem              = "ArtigoDimOrdem";
        public const string CAT_ArtigoUnidade               = "ArtigoUnidade";
        public const string CAT_EscalaoDescontos            = "EscaloesDescontos";
        public const string CAT_Avenca                      = "Avencas";
        public const string CAT_Banco                       = "Bancos";
        public const string CAT_DocTesouraria               = "DocTesouraria";
        public const string CAT_DocCompra                   = "DocCompra";
        public const string CAT_DocVenda                    = "DocVenda";
        public const string CAT_EncomendaCli                = "EncCli";
        public const string CAT_EncomendaFor                = "EncFor";
        public const string CAT_DocStk                      = "DocStk";
        public const string CAT_Liquidacao                  = "DocLiq";
        public const string CAT_LiqTitulo                   = "LiqTit";
        public const string CAT_Recambio                    = "Recambio";
        public const string CAT_Reforma                     = "Reforma";
        public const string CAT_Transferencia               = "Transf";
        public const string CAT_CaixaPostos                 = "CaixaPostos";
        public const string CAT_Cliente                     = "Clientes";
        public const string CAT_CondPag                     = "CondPag";
        public const string CAT_Dimensao                    = "Dimensao";
        /// <summary>
        /// CAT_TabDocPOS and CAT_TabDocTes both hold "DocumentosTesouraria". Code comparing folder
        /// names cannot distinguish them, and changing one value separates them.
        /// </summary>
        public const string CAT_TabDocBNC                   = "DocumentosBancos";
        public const string CAT_TabDocPOS                   = "DocumentosTesouraria";
        public const string CAT_TabDocCCT                   = "DocumentosCCT";
        public const string CAT_TabDocCMP                   = "DocumentosCompra";
        public const string CAT_TabDocTes                   = "DocumentosTesouraria";
        public const string CAT_TabDocSTK                   = "DocumentosStk";
        public const string CAT_TabDocVND                   = "DocumentosVenda";
        /// <summary>
        /// Declared only as a category. No LOG_ or audit constant in this class shares its suffix.
        /// </summary>
        public const string CAT_TabDescontoPreco            = "DescontosPreco";
        public const string CAT_Etiqueta                    = "Etiquetas";
        public const string CAT_Familia                     = "Familias";
        /// <summary>
        /// The only SubFamilia constant among the category names; its log counterpart is
        /// LOG_SubFamilia ("SubFamilia").
        /// </summary>
        public const string CAT_SubFamilia                  = "SubFamilias";
        public const string CAT_Formula                     = "Formulas";
        public const string CAT_Fornecedor                  = "Fornecedores";
        public const string CAT_Idioma                      = "Idiomas";
        public const string CAT_Impressora                  = "Impressoras";
        public const string CAT_IntrastatCondEntrega        = "IntrastatCondEntrega";
        public const string CAT_IntrastatMercadoria         = "IntrastatMercadoria";
        public const string CAT_IntrastatModoTransp         = "IntrastatModoTransp";
        public const string CAT_IntrastatNaturezaA          = "IntrastatNatA";
        public const string CAT_IntrastatNaturezaB          = "IntrastatNatB";
        public const string CAT_IntrastatPorto              = "IntrastatPorto";
        public const string CAT_IntrastatRegiao             = "IntrastatRegiao";
        public const string CAT_IVA                         = "IVA";
        public const string CAT_Marca                       = "Marcas";
        public const string CAT_Modelo                      = "Modelos";
        /// <summary>
        /// Estado, Funcionario and Sindicato appear only as categories here. The audit region has
        /// AuditFuncionarios and AuditSindicatos, which use unrelated "mnu" values.
        /// </summary>
        public const string CAT_Estado                      = "Estado";
        public const string CAT_Funcionario                 = "Funcionarios";
        public const string CAT_Sindicato                   = "Sindicatos";
        public const string CAT_Unidade                     = "Unidades";
        public const string CAT_UnidadeConversao            = "UnidadesConversao";
        /// <summary>
        /// Five series folders, one per kind of document series. They share the single LOG_Series
        /// identifier and its key "Documento,Serie".
        /// </summary>
        public const string CAT_SeriesVND                   = "SeriesVendas";
        public const string CAT_SeriesCMP                   = "SeriesCompras";
        public const string CAT_SeriesSTK                   = "SeriesStocks";
        public const string CAT_SeriesCCT                   = "SeriesCCT";
        public const string CAT_SeriesTES                   = "SeriesTesouraria";
        public const string CAT_ModeloPOS                   = "ModelosPOS";
        public const string CAT_ModoExp                     = "ModosExp";
        public const string CAT_Moeda                       = "Moedas";
        public const string CAT_MovimentoBancario           = "MovBancos";       // Para os documentos bancários
        public const string CAT_TesourariaMovManual         = "TesMvMan";
        public const string CAT_OpFutura                    = "OpFuturas";
        public const string CAT_OutroTerceiro               = "OutrosTerceiros";
        public const string CAT_Pais                        = "Paises";
        /// <summary>
        /// Identical to LOG_TipoDocTes ("TipoDocumentoTesouraria").
        /// </summary>
        public const string CAT_TipoDocTes                  = "TipoDocumentoTesouraria";
        public const string CAT_Pendente                    = "Pendentes";
        public const string CAT_Reconciliacao               = "Reconcil";
        public const string CAT_RegraDescPrec               = "RegrasDescPrec";
        public const string CAT_RubricaBNC                  = "RubricasBancos";
        public const string CAT_Seccao                      = "Seccoes";
        public const string CAT_TipoDimensao                = "TiposDimensao";
        public const string CAT_TipoTerceiro                = "TipoTerceiros";
        public const string CAT_Vendedor                    = "Vendedores";
        public const string CAT_Visor                       = "Visores";
        public const string CAT_Balanca                     = "Balancas";
        public const string CAT_TemplateDocVenda            = "TemplateDocVenda";
        public const string CAT_EstadosConta                = "EstadosConta";
        public const string CAT_Zona                        = "Zonas";
        public const string CAT_ContaBNC                    = "ContasBancarias";
        public const string CAT_Armazem                     = "Armazens";
        public const string CAT_Garantia                    = "Garantias";
        public const string CAT_Parametros                  = "Parametros";
        public const string CAT_TipoConta                   = "TiposConta";
        public const string CAT_TipoContacto                = "TipoContactos";
        public const string CAT_TipoEncargo                 = "TiposEncargos";
        public const string CAT_Titulo                      = "Titulo";
        public const string CAT_Aceite                      = "Aceite";
        public const string CAT_DescontoTit                 = "DescTitulo";
        public const string CAT_LigacaoCBL                  = "LigaCBL";
        public const string CAT_LigacaoTesouraria           = "LigaTes";
        public const string CAT_ReconstrucaoTotaisDeb       = "RecTotDeb";
        public const string CAT_ReconstrucaoBancaria        = "RecBancos";
        public const string CAT_ReconstrucaoEstadoEnc       = "RecEstEnc";
        public const string CAT_ReconstrucaoDifArredCamb    = "RecDifCA";
        public const string CAT_AlteracaoCodigos            = "AltCodigos";
        public const string CAT_AlteracaoTipoUtilBNC        = "AltTpUtBNC";
        public const string CAT_TipoOperacao                = "TiposOperacao";
        public const string CAT_AlteracaoPreco              = "AltPreco";
        /// <summary>
        /// Holds "AltPrcMoed", the same value as LOG_ArtigoPrecos, while CAT_ArtigoPrecos is
        /// "ArtigoPrecos".
        /// </summary>
        public const string CAT_AlteracaoPrecoMoeda         = "AltPrcMoed";
        public const string CAT_EmissaoCheques              = "EmissaoCHQ";
        public const string CAT_RecalculoStocks             = "RecStocks";
        public const string CAT_IntrastatProcessamento      = "IntProcess";
        public const string CAT_Comissoes                   = "Comissoes";
        public const string CAT_RubricaTesouraria           = "RubricasTesouraria";
        public const string CAT_DocumentoCaixa              = "DocCaixa";
        public const string CAT_DocEncargo                  = "DocEncargos";
        public const string CAT_Contactos                   = "Contactos";
        public const string CAT_MoradasAlternativas         = "MoradasAlt";
        public const string CAT_EntidadeAssociada           = "EntAssoc";
        public const string CAT_EntidadePublica             = "EntidadesPublicas";

        public const string CAT_Socio                       = "Socios";
        public const string CAT_DocInventario               = "DocInventario";
        public const string CAT_OutraRetencao               = "OutrasRetencoes";
        public const string CAT_TipoRendimento              = "TiposRendimento";
        public const string CAT_ResumoRetencao              = "ResumoRetencao";
        public const string CAT_FluxosVenda                 = "FluxosVenda";
        public const string CAT_FluxosCompra                = "FluxosCompra";
        public const string CAT_TipoMovimento               = "TiposMov";
        public const string CAT_TalaoDeposito               = "TalaoDep";
        public const string CAT_TiposActividade             = "TiposActividade";
        /// <summary>
        /// TiposTarefa appears only as a category in this class.
        /// </summary>
        public const string CAT_TiposTarefas                = "TiposTarefa";

        /// <summary>
        /// The value "Liberacoes" does not repeat the constant name, while LOG_Autorizacao and
        /// LOG_CHAVE_Autorizacao both hold "Autorizacao".
        /// </summary>
        public const string CAT_Autorizacao                 = "Liberacoes";
        public const string CAT_Estrategia                  = "Estrategias";

        /// <summary>
        /// These four folder names share the "COP_" prefix and have no LOG_, LOG_CHAVE_ or audit
        /// constants in this class.
        /// </summary>
        public const string CAT_Obra                        = "COP_Obra";
        public const string CAT_ClasseActividade            = "COP_ClasseActividade";
        public const string CAT_SubEmpreitada               = "COP_SubEmpreitada";
        public const string CAT_Categoria                   = "COP_Categoria";
        public const string CAT_DescritivosCC               = "DescritivosCC";
        public const string CAT_FormatosImportacao          = "FormatosImportacao";
        /// <summary>
        /// Identical to LOG_LocalOperacao ("LocaisOperacao").
        /// </summary>
        public const string CAT_LocaisOperacao              = "LocaisOperacao";
        #endregion
        #region Strings operações dinâmicas origem
        /// <summary>
        /// Unlike every other group, these are readable phrases with spaces, and two contain
        /// accented letters. An ordinal comparison needs the same code points, so a composed "ç"
        /// and a decomposed c plus cedilla do not match. The compiler decodes this file by its
        /// encoding, so re-saving it in another encoding can change these characters.
        /// </summary>
        public const string OPER_DINAMICAS_ENT_DOCVENDAS = "Documentos de Venda";
        public const string OPER_DINAMICAS_ENT_DOCCOMPRAS = "Documentos de Compra";
        public const string OPER_DINAMICAS_ENT_DOCSTOCKS = "Documentos de Stocks";
        public const string OPER_DINAMICAS_ENT_DOCINTERNOS = "Documentos Internos";
        public const string OPER_DINAMICAS_ENT_DOCCCT = "Documentos de Conta Corrente";
        public const string OPER_DINAMICAS_ENT_DOCTESOURARIA = "Documentos de Tesouraria";
        /// <summary>
        /// "Armazens" equals CAT_Armazem character for character, so the two constants hold the
        /// same string.
        /// </summary>
        public const string OPER_DINAMICAS_ENT_ARMAZENS = "Armazens";
        public const string OPER_DINAMICAS_ENT_SECCOES = "Secções";
        public const string OPER_DINAMICAS_ENT_CONTASBANC = "Contas Bancárias";
        public const string OPER_DINAMICAS_ENT_TIPOSCONTA = "Tipos de Conta";
        #endregion
    }
}
