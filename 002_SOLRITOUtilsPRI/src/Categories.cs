/*
 * Maps table names to Portuguese display metadata through three static lookups that share one set
 * of table keys. One returns a readable title for a table. Another returns the column names of its
 * primary key, its unique key and its description column. The third returns user-facing captions
 * for those same columns, in the same order and in lists of the same length, so a caller can pair
 * a field with its caption by index. Every lookup upper-cases the input before matching, so case
 * is ignored, and an unrecognised name raises an ArgumentException whose message comes from
 * UserMsg.RES_CHK_UNKNOWN_TABLE.
 */
using System;
using System.Collections.Generic;

using SOLRITO.Utils;

namespace SOLRITO.Utils.PRI
{
    /// <summary>
    /// Holds only static lookups and no state, so the methods can be called in any order. Adding a
    /// table means adding a matching case to all three switches; otherwise one method returns data
    /// for a name that another rejects with ArgumentException.
    /// </summary>
    public class Categories
    {
        /// <summary>
        /// Get table description in Portuguese (eg: Clientes -> Clientes; PlanoCentros -> Centros de Custo)
        /// </summary>
        /// <param name="strTable">String - Table name</param>
        /// <returns>String - Table description</returns>
        public static string GetTable_Desc(string strTable)
        {
            // Upper-casing here is what makes the lookup case-insensitive: "planocentros",
            // "PlanoCentros" and "PLANOCENTROS" all reach the PLANOCENTROS case and return
            // "Centros de Custo". A null strTable fails on this call with NullReferenceException
            // before any case is tried.
            switch (strTable.ToUpper())
            {
                // Case labels must stay fully upper-case, because the switch compares against the
                // upper-cased input and a label containing any lower-case letter could never
                // match.
                case "ACTIVOS":
                    return "Activos";

                case "ARMAZEMLOCALIZACOES":
                    return "Armazéns-localizações";

                case "ARMAZENS":
                    return "Armazéns";

                case "ARTIGO":
                    return "Artigos";

                case "BANCOS":
                    return "Bancos";

                // CABECDOC, CABECCOMPRAS, CABECSTK, CABLIQ and CABECTESOURARIA are the
                // document-header tables. The two field lookups give them an ID primary key and a
                // four-column unique key, with no description column.
                case "CABECDOC":
                    return "Docs de Venda";

                case "CABECCOMPRAS":
                    return "Docs de Compra";

                case "CABECSTK":
                    return "Docs de Stocks";

                case "CABLIQ":
                    return "Docs de Liquidação CCT";

                case "CABECTESOURARIA":
                    return "Docs de Tesouraria";

                case "CARGOS":
                    return "Cargos";

                case "CATEGORIAS":
                    return "Categorias";

                case "CLIENTES":
                    return "Clientes";

				// Case order has no effect on a switch over string constants, so this entry can
				// sit out of alphabetical order. Duplicate labels do not compile, so check for an
				// existing case before adding one.
				case "CBLTIPOSDOCUMENTOSACTIVIDADES":
					return "Tipos Doc Controlling";
				
                case "CONDPAG":
                    return "Condições Pagamento";

                case "CONTASBANCARIAS":
                    return "Contas Bancárias";

                case "DEPARTAMENTOS":
                    return "Departamentos";

                case "DESCONTOS":
                    return "Descontos";

                case "DIARIOS":
                    return "Diários CBL";

                case "DIMENSAO":
                    return "Dimensão";

                // DOCUMENTOSBANCOS is titled as payment modes. In the field lookup its key column
                // is Movim, not Documento as in the other DOCUMENTOS tables.
                case "DOCUMENTOSBANCOS":
                    return "Modos Pagamento";

                case "DOCUMENTOSCBL":
                    return "Documentos CBL";

                case "DOCUMENTOSCCT":
                    return "Documentos de Contas Correntes";

                case "DOCUMENTOSCOMPRA":
                    return "Documentos de Compra";

                case "DOCUMENTOSINTERNOS":
                    return "Documentos de Internos";

                case "DOCUMENTOSSTK":
                    return "Documentos de Stock";

                case "DOCUMENTOSTESOURARIA":
                    return "Documentos de Tesouraria";

                case "DOCUMENTOSVENDA":
                    return "Documentos de Venda";

                case "ENTIDADESPUBLICAS":
                    return "Entidades Públicas";

                case "ESTABELECIMENTOS":
                    return "Estabelecimentos";

                case "ESTADOSCONTA":
                    return "Estados Conta CCT";

                case "EXERCICIOSCBL":
                    return "Exercícios CBL";						

                case "FALTAS":
                    return "Faltas";

                case "FAMILIAS":
                    return "Famílias";

                case "FORNECEDORES":
                    return "Fornecedores";

                case "FUNCIONARIOS":
                    return "Funcionários";

                // The whole key, underscore included, must match after upper-casing;
                // "gpr_ordemfabrico" matches but "GPR ORDEMFABRICO" does not.
                case "GPR_ORDEMFABRICO":
                    return "Ordens de Fabrico";

                case "HABILITACOES":
                    return "Habilitações";

                // HISTORICO is titled as CCT pending documents. In the field lookups it follows
                // the header-table pattern, but its unique key ends in NumDocInt.
                case "HISTORICO":
                    return "Docs de Pendentes CCT";

                case "HORARIOSTRABALHO":
                    return "Horários de Trabalho";

                case "HORASEXTRAS":
                    return "Horas Extras";

                case "INDICESESTATISTICOS":
                    return "Índices Estatísticos";

                case "INSTRUMENTOS":
                    return "Instrumentos de Regulamentação do Trabalho";

                case "IVA":
                    return "Códigos de IVA";

                case "MARCAS":
                    return "Marcas";

                case "MODELOS":
                    return "Modelos";

                case "MOEDAS":
                    return "Moedas";

                case "MOTIVOSADMISSAO":
                    return "Motivos de Admissão";

                case "MOTIVOSESTORNO":
                    return "Motivos de Estorno";

                case "MOTIVOSSAIDA":
                    return "Motivos de Saída";

                case "NIVEISQUALIFICACAO":
                    return "Níveis de Qualificação";

                case "ORCAMENTOS":
                    return "Orçamentos";

                case "PAISES":
                    return "Países";

                case "PERIODOS":
                    return "Períodos";

                // Worked example: GetTable_Desc("PlanoCentros") becomes "PLANOCENTROS" and returns
                // "Centros de Custo", so the title does not simply echo the table name.
                case "PLANOCENTROS":
                    return "Centros de Custo";

                case "PLANOCONTAS":
                    return "Plano de Contas";

                case "PLANOFUNCIONAL":
                    return "Plano de Funções";

                case "PLANOIVA":
                    return "Plano de IVA";

                case "PLANOSALTERNATIVOS":
                    return "Planos Alternativos";

                case "PROFISSOES":
                    return "Profissões";

                case "OUTROSTERCEIROS":
                    return "Terceiros";

                case "REGIMESDURACAOTRAB":
                    return "Regimes Duração de Trabalho";

                case "REGIMESTRABALHO":
                    return "Regimes de Trabalho (Balanço Social)";

                case "REMUNERACOES":
                    return "Remunerações";

                case "SEGMENTOTERCEIROS":
                    return "Segmentos de Terceiro";

                // The SEGSOCIAL and three SERIES titles are returned exactly as written, without
                // spaces, unlike most other titles.
                case "SEGSOCIAL":
                    return "SegSocial";

                case "SERIESCCT":
                    return "SeriesCCT";

                case "SERIESCOMPRAS":
                    return "SeriesCompras";

                case "SERIESVENDAS":
                    return "SeriesVendas";

                case "SINDICATOS":
                    return "Sindicatos";

                case "SITUACOES":
                    return "Situações Profissionais";

                case "SUBFAMILIAS":
                    return "SubFamílias";

                case "TIPOSARTIGO":
                    return "Tipos Artigo";

                case "TIPOSCONTA":
                    return "Tipos Conta CCT";

                case "TIPOSDIMENSAO":
                    return "Tipos de Dimensão";

                case "TIPOSLANCAMENTO":
                    return "Tipos Lançamento";

                case "TIPOSPESSOAL":
                    return "Tipos de Pessoal";

                case "TIPOSRENDIMENTO":
                    return "Tipos de Rendimento";

                case "UNIDADES":
                    return "Unidades";

				// In the field lookups V_ENTIDADES is keyed by the pair TipoEntidade plus
				// Entidade, so an Entidade code alone does not identify a row.
				case "V_ENTIDADES":
					return "Entidades";
				
                case "FILIAIS":
                    return "Filiais";

                case "UTILIZADORES":
                    return "Utilizadores";

                // Any name not listed above, including an empty string, lands here. The message is
                // built by passing UserMsg.RES_CHK_UNKNOWN_TABLE to String.Format with the
                // caller's original strTable, not the upper-cased form.
                default:
                    throw new ArgumentException(String.Format(UserMsg.RES_CHK_UNKNOWN_TABLE, strTable));
            }
        }


        /// <summary>
        /// Reports which columns identify a row of strTable and which column describes it, through
        /// three ref parameters. colFieldsPK gets the primary-key column names in key order,
        /// colFieldsUQ the unique-key columns (empty for most tables), and strFieldDesc the
        /// description column, or "" when there is none. Example: "ArmazemLocalizacoes" gives PK
        /// [Armazem, Localizacao], UQ [] and "Descricao". GetTableFields_CaptionsPkUqDesc returns
        /// captions at the same positions.
        /// </summary>
        public static void GetTableFields_PkUqDesc(string strTable, ref List<string> colFieldsPK, ref List<string> colFieldsUQ, ref string strFieldDesc)
        {
            // The caller's lists are replaced, not cleared or appended to. Each ref parameter is
            // pointed at a new empty List, so a list the caller passed in is left untouched and no
            // entries from an earlier call carry over.
            colFieldsPK = null;
            colFieldsPK = new List<string>();
            colFieldsUQ = null;
            colFieldsUQ = new List<string>();
            // Resetting to "" up front means a table without a description column needs no extra
            // step, although several cases also set "" explicitly.
            strFieldDesc = "";
        
            // These resets run before the switch. Because ref assignments reach the caller's
            // variables at once, an unknown name that throws in the default case still leaves the
            // caller holding two empty lists and "".
            switch (strTable.ToUpper())
            {
                case "ACTIVOS":
                    // This is the common shape: one primary-key column named after the entity,
                    // Descricao as the description column, and colFieldsUQ left empty.
                    colFieldsPK.Add("Activo");
                    strFieldDesc = "Descricao";
                    break;

                case "ARMAZEMLOCALIZACOES":
                    // Composite key: Armazem is added before Localizacao. Callers that pair by
                    // position with the captions "Armazém" and "Local" rely on this sequence.
                    colFieldsPK.Add("Armazem");
                    colFieldsPK.Add("Localizacao");                    
                    strFieldDesc = "Descricao";
                    break;

                case "ARMAZENS":
                    colFieldsPK.Add("Armazem");                   
                    strFieldDesc = "Descricao";
                    break;

                case "ARTIGO":
                    colFieldsPK.Add("Artigo");
                    strFieldDesc = "Descricao";
                    break;

                case "BANCOS":
                    colFieldsPK.Add("Banco");
                    strFieldDesc = "Descricao";
                    break;

                case "CABECDOC":
                    // Header tables expose a single ID column as primary key. The four columns
                    // Filial, TipoDoc, Serie and NumDoc, in that order, form the unique key, and
                    // strFieldDesc stays "" because no description column is mapped.
                    colFieldsPK.Add("ID");
                    colFieldsUQ.Add("Filial");
                    colFieldsUQ.Add("TipoDoc");
                    colFieldsUQ.Add("Serie");
                    colFieldsUQ.Add("NumDoc");
                    strFieldDesc = "";
                    break;

                case "CABECCOMPRAS":
                    colFieldsPK.Add("ID");
                    colFieldsUQ.Add("Filial");
                    colFieldsUQ.Add("TipoDoc");
                    colFieldsUQ.Add("Serie");
                    colFieldsUQ.Add("NumDoc");
                    strFieldDesc = "";
                    break;

                case "CABECSTK":
                    colFieldsPK.Add("ID");
                    colFieldsUQ.Add("Filial");
                    colFieldsUQ.Add("TipoDoc");
                    colFieldsUQ.Add("Serie");
                    colFieldsUQ.Add("NumDoc");
                    strFieldDesc = "";
                    break;

                case "CABLIQ":
                    // CABLIQ uses the same ID plus Filial, TipoDoc, Serie and NumDoc layout as the
                    // other header tables.
                    colFieldsPK.Add("ID");
                    colFieldsUQ.Add("Filial");
                    colFieldsUQ.Add("TipoDoc");
                    colFieldsUQ.Add("Serie");
                    colFieldsUQ.Add("NumDoc");
                    strFieldDesc = "";
                    break;

                case "CABECTESOURARIA":
                    colFieldsPK.Add("ID");
                    colFieldsUQ.Add("Filial");
                    colFieldsUQ.Add("TipoDoc");
                    colFieldsUQ.Add("Serie");
                    colFieldsUQ.Add("NumDoc");
                    strFieldDesc = "";
                    break;

                case "CARGOS":
                    colFieldsPK.Add("Cargo");
                    strFieldDesc = "Descricao";
                    break;

                case "CATEGORIAS":
                    colFieldsPK.Add("Categoria");
                    strFieldDesc = "Descricao";
                    break;      

                // Keyed by Documento like the DOCUMENTOS tables, so the key column name alone does
                // not tell which of these tables a value belongs to; only strTable does.
                case "CBLTIPOSDOCUMENTOSACTIVIDADES":
                    colFieldsPK.Add("Documento");
                    strFieldDesc = "Descricao";
                    break;

                case "CONDPAG":
                    colFieldsPK.Add("CondPag");
                    strFieldDesc = "Descricao";
                    break;

                // CLIENTES uses Nome as its description column instead of Descricao. So do
                // ENTIDADESPUBLICAS, ESTABELECIMENTOS, FORNECEDORES, FUNCIONARIOS,
                // OUTROSTERCEIROS, V_ENTIDADES and UTILIZADORES.
                case "CLIENTES":
                    colFieldsPK.Add("Cliente");
                    strFieldDesc = "Nome";
                    break;

                case "CONTASBANCARIAS":
                    // DescBanco is the only description column here with a name other than
                    // Descricao or Nome.
                    colFieldsPK.Add("Conta");
                    strFieldDesc = "DescBanco";
                    break;

                case "DESCONTOS":
                    colFieldsPK.Add("Desconto");
                    strFieldDesc = "Descricao";
                    break;

                case "DEPARTAMENTOS":
                    colFieldsPK.Add("Departamento");
                    strFieldDesc = "Descricao";
                    break;

                case "DIARIOS":
                    colFieldsPK.Add("Diario");
                    strFieldDesc = "Descricao";
                    break;

                case "DIMENSAO":
                    // Composite key with TipoDim first, then Dimensao. TIPOSDIMENSAO is keyed by
                    // TipoDim alone.
                    colFieldsPK.Add("TipoDim");
                    colFieldsPK.Add("Dimensao");
                    strFieldDesc = "Descricao";
                    break;

                case "DOCUMENTOSBANCOS":
                    // The key column is Movim, matching neither the table name nor the Documento
                    // column used by the other DOCUMENTOS tables.
                    colFieldsPK.Add("Movim");
                    strFieldDesc = "Descricao";
                    break;

                case "DOCUMENTOSCBL":
                    colFieldsPK.Add("Documento");
                    strFieldDesc = "Descricao";
                    break;

                case "DOCUMENTOSCCT":
                    colFieldsPK.Add("Documento");
                    strFieldDesc = "Descricao";
                    break;

                case "DOCUMENTOSCOMPRA":
                    colFieldsPK.Add("Documento");
                    strFieldDesc = "Descricao";
                    break;

                case "DOCUMENTOSINTERNOS":
                    colFieldsPK.Add("Documento");
                    strFieldDesc = "Descricao";
                    break;

                case "DOCUMENTOSSTK":
                    colFieldsPK.Add("Documento");
                    strFieldDesc = "Descricao";
                    break;


                case "DOCUMENTOSTESOURARIA":
                    colFieldsPK.Add("Documento");
                    strFieldDesc = "Descricao";
                    break;


                case "DOCUMENTOSVENDA":
                    colFieldsPK.Add("Documento");
                    strFieldDesc = "Descricao";
                    break;

                case "ENTIDADESPUBLICAS":
                    colFieldsPK.Add("EntidadePublica");
                    strFieldDesc = "Nome";
                    break;


                case "ESTABELECIMENTOS":
                    colFieldsPK.Add("Estabelecimento");
                    strFieldDesc = "Nome";
                    break;

                case "ESTADOSCONTA":
                    colFieldsPK.Add("Estado");
                    strFieldDesc = "Descricao";
                    break;

                case "EXERCICIOSCBL":
                    // Exercises are keyed by Ano only and have no description column, so
                    // strFieldDesc is "" here as it is for the header tables.
                    colFieldsPK.Add("Ano");
                    strFieldDesc = "";
                    break;

                case "FALTAS":
                    colFieldsPK.Add("Falta");
                    strFieldDesc = "Descricao";
                    break;

                case "FAMILIAS":
                    colFieldsPK.Add("Familia");
                    strFieldDesc = "Descricao";
                    break;

                case "FORNECEDORES":
                    colFieldsPK.Add("Fornecedor");
                    strFieldDesc = "Nome";
                    break;

                case "FUNCIONARIOS":
                    // The key column is Codigo, not a name derived from the table; the caption
                    // lookup labels it "Funcionário".
                    colFieldsPK.Add("Codigo");
                    strFieldDesc = "Nome";
                    break;

                case "GPR_ORDEMFABRICO":
                    // Unlike the header tables, this one has both a unique key and a Descricao
                    // description column, with a single column on each key.
                    colFieldsPK.Add("IdOrdemFabrico");
                    colFieldsUQ.Add("OrdemFabrico");
                    strFieldDesc = "Descricao";
                    break;

                case "HABILITACOES":
                    colFieldsPK.Add("Habilitacao");
                    strFieldDesc = "Descricao";
                    break;

                case "HISTORICO":
                    // Same layout as the header tables except the last unique-key column, which is
                    // NumDocInt instead of NumDoc.
                    colFieldsPK.Add("ID");
                    colFieldsUQ.Add("Filial");
                    colFieldsUQ.Add("TipoDoc");
                    colFieldsUQ.Add("Serie");
                    colFieldsUQ.Add("NumDocInt");
                    strFieldDesc = "";
                    break;

                case "HORARIOSTRABALHO":
                    colFieldsPK.Add("Horario");
                    strFieldDesc = "Descricao";
                    break;

                case "HORASEXTRAS":
                    colFieldsPK.Add("HorasExtra");
                    strFieldDesc = "Descricao";
                    break;

                case "INDICESESTATISTICOS":
                    // The key column is TipoValor, which does not follow the table name.
                    colFieldsPK.Add("TipoValor");
                    strFieldDesc = "Descricao";
                    break;

                case "INSTRUMENTOS":
                    colFieldsPK.Add("Instrumento");
                    strFieldDesc = "Descricao";
                    break;

                case "IVA":
                    colFieldsPK.Add("Iva");
                    strFieldDesc = "Descricao";
                    break;

                case "MARCAS":
                    colFieldsPK.Add("Marca");
                    strFieldDesc = "Descricao";
                    break;

                case "MODELOS":
                    colFieldsPK.Add("Modelo");
                    strFieldDesc = "Descricao";
                    break;

                case "MOEDAS":
                    colFieldsPK.Add("Moeda");
                    strFieldDesc = "Descricao";
                    break;

                case "MOTIVOSADMISSAO":
                    // MOTIVOSADMISSAO and MOTIVOSESTORNO both key on a column named Motivo, while
                    // MOTIVOSSAIDA uses MotivoSaida.
                    colFieldsPK.Add("Motivo");
                    strFieldDesc = "Descricao";
                    break;

                case "MOTIVOSESTORNO":
                    colFieldsPK.Add("Motivo");
                    strFieldDesc = "Descricao";
                    break;

                case "MOTIVOSSAIDA":
                    colFieldsPK.Add("MotivoSaida");
                    strFieldDesc = "Descricao";
                    break;

                case "NIVEISQUALIFICACAO":
                    colFieldsPK.Add("NivelQualificacao");
                    strFieldDesc = "Descricao";
                    break;

                case "ORCAMENTOS":
                    colFieldsPK.Add("Orcamento");
                    strFieldDesc = "Descricao";
                    break;

                case "PAISES":
                    colFieldsPK.Add("Pais");
                    strFieldDesc = "Descricao";
                    break;

                case "PERIODOS":
                    colFieldsPK.Add("Periodo");
                    strFieldDesc = "Descricao";
                    break;

                case "PLANOCENTROS":
                    // The plan tables are keyed by Ano first and then the code. Example:
                    // PLANOCONTAS gives ["Ano","Conta"], so a row is identified by the year
                    // together with the account.
                    colFieldsPK.Add("Ano");
                    colFieldsPK.Add("Centro");                
                    strFieldDesc = "Descricao";
                    break;

                case "PLANOCONTAS":
                    colFieldsPK.Add("Ano");
                    colFieldsPK.Add("Conta");
                    strFieldDesc = "Descricao";
                    break;

                case "PLANOFUNCIONAL":
                    colFieldsPK.Add("Ano");
                    colFieldsPK.Add("Funcao");
                    strFieldDesc = "Descricao";
                    break;

                case "PLANOIVA":
                    colFieldsPK.Add("Ano");
                    colFieldsPK.Add("IVA");                
                    strFieldDesc = "Descricao";
                    break;

                case "PLANOSALTERNATIVOS":
                    // The key column is Codigo, like FUNCIONARIOS, rather than a name derived from
                    // the table.
                    colFieldsPK.Add("Codigo");              
                    strFieldDesc = "Descricao";
                    break;

                case "PROFISSOES":
                    colFieldsPK.Add("Profissao");
                    strFieldDesc = "Descricao";
                    break;

                case "OUTROSTERCEIROS":
                    colFieldsPK.Add("Terceiro");
                    strFieldDesc = "Nome";
                    break;

                case "REGIMESDURACAOTRAB":
                    colFieldsPK.Add("RegimeDTrab");
                    strFieldDesc = "Descricao";
                    break;

                case "REGIMESTRABALHO":
                    colFieldsPK.Add("RegimeTrab");
                    strFieldDesc = "Descricao";
                    break;

                case "REMUNERACOES":
                    colFieldsPK.Add("Remuneracao");
                    strFieldDesc = "Descricao";
                    break;

                case "SEGMENTOTERCEIROS":
                    colFieldsPK.Add("SegmentoTerceiro");
                    strFieldDesc = "Descricao";
                    break;

                case "SEGSOCIAL":
                    colFieldsPK.Add("SegSocial");
                    strFieldDesc = "Descricao";
                    break;

                case "SERIESCCT":
                    // The three series tables share one two-column key: TipoDoc first, then Serie.
                    colFieldsPK.Add("TipoDoc");
                    colFieldsPK.Add("Serie");
                    strFieldDesc = "Descricao";
                    break;

                case "SERIESCOMPRAS":
                    colFieldsPK.Add("TipoDoc");
                    colFieldsPK.Add("Serie");
                    strFieldDesc = "Descricao";
                    break;

                case "SERIESVENDAS":
                    colFieldsPK.Add("TipoDoc");
                    colFieldsPK.Add("Serie");
                    strFieldDesc = "Descricao";
                    break;


                case "SINDICATOS":
                    colFieldsPK.Add("Sindicato");
                    strFieldDesc = "Descricao";
                    break;

                case "SITUACOES":
                    colFieldsPK.Add("Situacao");
                    strFieldDesc = "Descricao";
                    break;

                case "SUBFAMILIAS":
                    colFieldsPK.Add("SubFamilia");
                    strFieldDesc = "Descricao";
                    break;

                case "TIPOSARTIGO":
                    colFieldsPK.Add("TipoArtigo");
                    strFieldDesc = "Descricao";
                    break;

                case "TIPOSCONTA":
                    // The key column is Conta, the same name used by CONTASBANCARIAS and by
                    // PLANOCONTAS as its second key column.
                    colFieldsPK.Add("Conta");
                    strFieldDesc = "Descricao";
                    break;

                case "TIPOSDIMENSAO":
                    colFieldsPK.Add("TipoDim");
                    strFieldDesc = "Descricao";
                    break;

                case "TIPOSLANCAMENTO":
                    colFieldsPK.Add("TipoLancamento");
                    strFieldDesc = "Descricao";
                    break;


                case "TIPOSPESSOAL":
                    // The key column is the generic name Tipo.
                    colFieldsPK.Add("Tipo");
                    strFieldDesc = "Descricao";
                    break;


                case "UNIDADES":
                    colFieldsPK.Add("Unidade");
                    strFieldDesc = "Descricao";
                    break;

                case "TIPOSRENDIMENTO":
                    colFieldsPK.Add("TipoRendimento");
                    strFieldDesc = "Descricao";
                    break;

				case "V_ENTIDADES":
					// Two key columns, TipoEntidade before Entidade, with Nome as the description
					// column.
					colFieldsPK.Add("TipoEntidade");
					colFieldsPK.Add("Entidade");
					strFieldDesc = "Nome";
					break;					
				
				case "FILIAIS":
                    colFieldsPK.Add("Filial");
                    strFieldDesc = "Descricao";
                    break;

                case "UTILIZADORES":
                    colFieldsPK.Add("Utilizador");
                    strFieldDesc = "Nome";
                    break;

                // Raises the same unknown-table error as GetTable_Desc, after the ref parameters
                // were already reset above.
                default:
                     throw new ArgumentException(String.Format(UserMsg.RES_CHK_UNKNOWN_TABLE, strTable));
            }
        }

        /// <summary>
        /// Devolve os captions dos campos da Primary Key e Unique Keys, e do campo de descrição
        /// </summary>
        /// <param name="colCaptionsPK">Collection of Strings - lista de captions dos campos de PK </param>
        /// <param name="colCaptionsUQ">Collection of Strings - lista de captions dos campos de UQ </param>
        /// <param name="strCaptionDesc">String - Caption do campo que contém a 'descrição' da tabela</param>
        public static void GetTableFields_CaptionsPkUqDesc(string strTable, ref List<string> colCaptionsPK, ref List<string> colCaptionsUQ, ref string strCaptionDesc)
        {
            // Same reset as in GetTableFields_PkUqDesc: fresh lists and "" before the switch.
            // Stale captions never remain, and the caller holds empty results even when the name
            // is unknown and the default case throws.
            colCaptionsPK = null;
            colCaptionsPK = new List<string>();
            colCaptionsUQ = null;
            colCaptionsUQ = new List<string>();
            strCaptionDesc = "";

            // Within each case, the number and order of PK and UQ captions must match what
            // GetTableFields_PkUqDesc adds for the same table, because position is the only link
            // between a caption and its field. Example: "Dimensao" gives captions ["Tipo
            // Dimensão","Dimensão"] for fields ["TipoDim","Dimensao"].
            switch (strTable.ToUpper())
            {
                case "ACTIVOS":
                    // Captions are display text with accents and spaces. This "Descrição" labels
                    // the column the field lookup returns as Descricao.
                    colCaptionsPK.Add("Activo");
                    strCaptionDesc = "Descrição";
                    break;

                case "ARMAZEMLOCALIZACOES":
                    // "Local" is the caption for the Localizacao column at the same position.
                    colCaptionsPK.Add("Armazém");
                    colCaptionsPK.Add("Local");
                    strCaptionDesc = "Descrição";
                    break;

                case "ARMAZENS":
                    colCaptionsPK.Add("Armazém");
                    strCaptionDesc = "Descrição";
                    break;

                case "ARTIGO":
                    colCaptionsPK.Add("Artigo");
                    strCaptionDesc = "Descrição";
                    break;

                case "BANCOS":
                    colCaptionsPK.Add("Banco");
                    strCaptionDesc = "Descrição";
                    break;

                case "CABECDOC":
                    // "Tipo Doc", "Série" and "Num Doc" label TipoDoc, Serie and NumDoc in the
                    // unique-key list, and "Filial" labels Filial.
                    colCaptionsPK.Add("ID");
                    colCaptionsUQ.Add("Filial");
                    colCaptionsUQ.Add("Tipo Doc");
                    colCaptionsUQ.Add("Série");
                    colCaptionsUQ.Add("Num Doc");
                    strCaptionDesc = "";
                    break;

                case "CABECCOMPRAS":
                    colCaptionsPK.Add("ID");
                    colCaptionsUQ.Add("Filial");
                    colCaptionsUQ.Add("Tipo Doc");
                    colCaptionsUQ.Add("Série");
                    colCaptionsUQ.Add("Num Doc");
                    strCaptionDesc = "";
                    break;

                case "CABECSTK":
                    colCaptionsPK.Add("ID");
                    colCaptionsUQ.Add("Filial");
                    colCaptionsUQ.Add("Tipo Doc");
                    colCaptionsUQ.Add("Série");
                    colCaptionsUQ.Add("Num Doc");
                    strCaptionDesc = "";
                    break;

                // HISTORICO appears earlier in this switch than in the others, which has no
                // effect. Its last unique-key caption, "Num Doc Int", labels NumDocInt.
                case "HISTORICO":
                    colCaptionsPK.Add("ID");
                    colCaptionsUQ.Add("Filial");
                    colCaptionsUQ.Add("Tipo Doc");
                    colCaptionsUQ.Add("Série");
                    colCaptionsUQ.Add("Num Doc Int");
                    strCaptionDesc = "";
                    break;
                
                case "CABLIQ":
                    colCaptionsPK.Add("ID");
                    colCaptionsUQ.Add("Filial");
                    colCaptionsUQ.Add("Tipo Doc");
                    colCaptionsUQ.Add("Série");
                    colCaptionsUQ.Add("Num Doc");
                    strCaptionDesc = "";
                    break;

                case "CABECTESOURARIA":
                    colCaptionsPK.Add("ID");
                    colCaptionsUQ.Add("Filial");
                    colCaptionsUQ.Add("Tipo Doc");
                    colCaptionsUQ.Add("Série");
                    colCaptionsUQ.Add("Num Doc");
                    strCaptionDesc = "";
                    break;

                case "CARGOS":
                    colCaptionsPK.Add("Cargo");
                    strCaptionDesc = "Descrição";
                    break;

                case "CATEGORIAS":
                    colCaptionsPK.Add("Categoria");
                    strCaptionDesc = "Descrição";
                    break;

                case "CBLTIPOSDOCUMENTOSACTIVIDADES":
                    colCaptionsPK.Add("Documento");
                    strCaptionDesc = "Descrição";
                    break;

                case "CONDPAG":
                    // The caption expands the CondPag column into "Cond. Pagamento".
                    colCaptionsPK.Add("Cond. Pagamento");
                    strCaptionDesc = "Descrição";
                    break;

                case "CLIENTES":
                    colCaptionsPK.Add("Cliente");
                    // When the description column is Nome, the caption is "Nome" as well.
                    strCaptionDesc = "Nome";
                    break;

                case "CONTASBANCARIAS":
                    colCaptionsPK.Add("Conta");
                    // The caption is "Descrição" even though the description column returned for
                    // this table is DescBanco.
                    strCaptionDesc = "Descrição";
                    break;

                case "DEPARTAMENTOS":
                    colCaptionsPK.Add("Departamento");
                    strCaptionDesc = "Descrição";
                    break;

                case "DESCONTOS":
                    colCaptionsPK.Add("Desconto");
                    strCaptionDesc = "Descrição";
                    break;

                case "DIARIOS":
                    colCaptionsPK.Add("Diário");
                    strCaptionDesc = "Descrição";
                    break;

                case "DIMENSAO":
                    colCaptionsPK.Add("Tipo Dimensão");
                    colCaptionsPK.Add("Dimensão");
                    strCaptionDesc = "Descrição";
                    break;

                case "DOCUMENTOSBANCOS":
                    // "Modo Pag." labels the Movim key column, in line with the table title "Modos
                    // Pagamento".
                    colCaptionsPK.Add("Modo Pag.");
                    strCaptionDesc = "Descrição";
                    break;

                case "DOCUMENTOSCBL":
                    // DOCUMENTOSCBL captions its Documento column as "Tipo Doc", while the other
                    // DOCUMENTOS tables use "Documento".
                    colCaptionsPK.Add("Tipo Doc");
                    strCaptionDesc = "Descrição";
                    break;

                case "DOCUMENTOSCCT":
                    colCaptionsPK.Add("Documento");
                    strCaptionDesc = "Descrição";
                    break;

                case "DOCUMENTOSCOMPRA":
                    colCaptionsPK.Add("Documento");
                    strCaptionDesc = "Descrição";
                    break;

                case "DOCUMENTOSINTERNOS":
                    colCaptionsPK.Add("Documento");
                    strCaptionDesc = "Descrição";
                    break;

                case "DOCUMENTOSSTK":
                    colCaptionsPK.Add("Documento");
                    strCaptionDesc = "Descrição";
                    break;


                case "DOCUMENTOSTESOURARIA":
                    colCaptionsPK.Add("Documento");
                    strCaptionDesc = "Descrição";
                    break;


                case "DOCUMENTOSVENDA":
                    colCaptionsPK.Add("Documento");
                    strCaptionDesc = "Descrição";
                    break;

                case "ENTIDADESPUBLICAS":
                    colCaptionsPK.Add("Ent Pública");
                    strCaptionDesc = "Nome";
                    break;


                case "ESTABELECIMENTOS":
                    colCaptionsPK.Add("Estabelecimento");
                    strCaptionDesc = "Nome";
                    break;

                case "ESTADOSCONTA":
                    colCaptionsPK.Add("Estado");
                    strCaptionDesc = "Descrição";
                    break;

                case "EXERCICIOSCBL":
                    // No description caption, matching the "" description column in the field
                    // lookup.
                    colCaptionsPK.Add("Ano");
                    strCaptionDesc = "";
                    break;

                case "FALTAS":
                    colCaptionsPK.Add("Falta");
                    strCaptionDesc = "Descrição";
                    break;

                case "FAMILIAS":
                    colCaptionsPK.Add("Família");
                    strCaptionDesc = "Descrição";
                    break;

                case "FORNECEDORES":
                    colCaptionsPK.Add("Fornecedor");
                    strCaptionDesc = "Nome";
                    break;

                case "FUNCIONARIOS":
                    // Captions the Codigo key column as "Funcionário".
                    colCaptionsPK.Add("Funcionário");
                    strCaptionDesc = "Nome";
                    break;

                // Captions pair by position with the field lookup: IdOrdemFabrico is the PK,
                // OrdemFabrico the UQ.
                case "GPR_ORDEMFABRICO":
                    colCaptionsPK.Add("Id OF");
                    colCaptionsUQ.Add("Ordem Fabrico");
                    strCaptionDesc = "Descrição";
                    break;

                case "HABILITACOES":
                    colCaptionsPK.Add("Habilitação");
                    strCaptionDesc = "Descrição";
                    break;

                case "HORASEXTRAS":
                    colCaptionsPK.Add("Horas Extra");
                    strCaptionDesc = "Descrição";
                    break;

                case "HORARIOSTRABALHO":
                    colCaptionsPK.Add("Horário");
                    strCaptionDesc = "Descrição";
                    break;

                case "INDICESESTATISTICOS":
                    // "Índice" labels the TipoValor key column.
                    colCaptionsPK.Add("Índice");
                    strCaptionDesc = "Descrição";
                    break;

                case "INSTRUMENTOS":
                    colCaptionsPK.Add("Instrumento");
                    strCaptionDesc = "Descrição";
                    break;

                case "IVA":
                    // The caption "IVA" labels the column returned as "Iva".
                    colCaptionsPK.Add("IVA");
                    strCaptionDesc = "Descrição";
                    break;

                case "MARCAS":
                    colCaptionsPK.Add("Marca");
                    strCaptionDesc = "Descrição";
                    break;

                case "MODELOS":
                    colCaptionsPK.Add("Modelo");
                    strCaptionDesc = "Descrição";
                    break;

                case "MOEDAS":
                    colCaptionsPK.Add("Moeda");
                    strCaptionDesc = "Descrição";
                    break;

                case "MOTIVOSADMISSAO":
                    colCaptionsPK.Add("Motivo");
                    strCaptionDesc = "Descrição";
                    break;

                case "MOTIVOSESTORNO":
                    colCaptionsPK.Add("Motivo");
                    strCaptionDesc = "Descrição";
                    break;

                case "MOTIVOSSAIDA":
                    // All three MOTIVOS tables share the caption "Motivo", although MOTIVOSSAIDA's
                    // column is MotivoSaida.
                    colCaptionsPK.Add("Motivo");
                    strCaptionDesc = "Descrição";
                    break;

                case "NIVEISQUALIFICACAO":
                    // "Nível" labels NivelQualificacao. The description caption here is
                    // "Descricao", written without the accent used elsewhere.
                    colCaptionsPK.Add("Nível");
                    strCaptionDesc = "Descricao";
                    break;

                case "ORCAMENTOS":
                    colCaptionsPK.Add("Orçamento");
                    strCaptionDesc = "Descrição";
                    break;

                case "PAISES":
                    colCaptionsPK.Add("País");
                    strCaptionDesc = "Descrição";
                    break;

                case "PERIODOS":
                    colCaptionsPK.Add("Período");
                    strCaptionDesc = "Descricao";
                    break;

                case "PLANOCENTROS":
                    // The year caption comes first, matching the Ano column that leads every plan
                    // table's key, then "Centro Custo" for Centro.
                    colCaptionsPK.Add("Ano");
                    colCaptionsPK.Add("Centro Custo");
                    strCaptionDesc = "Descrição";
                    break;

                case "PLANOCONTAS":
                    colCaptionsPK.Add("Ano");
                    colCaptionsPK.Add("Conta");
                    strCaptionDesc = "Descrição";
                    break;

                case "PLANOFUNCIONAL":
                    colCaptionsPK.Add("Ano");
                    colCaptionsPK.Add("Função");
                    strCaptionDesc = "Descrição";
                    break;

                case "PLANOIVA":
                    colCaptionsPK.Add("Ano");
                    // "Classe IVA" labels the IVA key column of PLANOIVA.
                    colCaptionsPK.Add("Classe IVA");
                    strCaptionDesc = "Descrição";
                    break;

                case "PLANOSALTERNATIVOS":
                    // "Plano" labels the Codigo key column.
                    colCaptionsPK.Add("Plano");
                    strCaptionDesc = "Descrição";
                    break;

                case "PROFISSOES":
                    colCaptionsPK.Add("Profissão");
                    strCaptionDesc = "Descrição";
                    break;

                case "OUTROSTERCEIROS":
                    colCaptionsPK.Add("Terceiro");
                    strCaptionDesc = "Nome";
                    break;

                case "REGIMESDURACAOTRAB":
                    // REGIMESDURACAOTRAB and REGIMESTRABALHO both use the caption "Regime", for
                    // the columns RegimeDTrab and RegimeTrab.
                    colCaptionsPK.Add("Regime");
                    strCaptionDesc = "Descrição";
                    break;

                case "REGIMESTRABALHO":
                    colCaptionsPK.Add("Regime");
                    strCaptionDesc = "Descrição";
                    break;

                case "REMUNERACOES":
                    colCaptionsPK.Add("Remuneração");
                    strCaptionDesc = "Descrição";
                    break;

                case "SEGMENTOTERCEIROS":
                    colCaptionsPK.Add("Segmento");
                    strCaptionDesc = "Descrição";
                    break;

                case "SEGSOCIAL":
                    colCaptionsPK.Add("Seg. Social");
                    strCaptionDesc = "Descrição";
                    break;

                case "SERIESCCT":
                    // Series captions follow the same two-column order as their fields: "Tipo Doc"
                    // for TipoDoc, then "Série" for Serie.
                    colCaptionsPK.Add("Tipo Doc");
                    colCaptionsPK.Add("Série");
                    strCaptionDesc = "Descrição";
                    break;

                case "SERIESCOMPRAS":
                    colCaptionsPK.Add("Tipo Doc");
                    colCaptionsPK.Add("Série");
                    strCaptionDesc = "Descrição";
                    break;

                case "SERIESVENDAS":
                    colCaptionsPK.Add("Tipo Doc");
                    colCaptionsPK.Add("Série");
                    strCaptionDesc = "Descrição";
                    break;


                case "SINDICATOS":
                    colCaptionsPK.Add("Sindicato");
                    strCaptionDesc = "Descrição";
                    break;

                case "SITUACOES":
                    colCaptionsPK.Add("Situação");
                    strCaptionDesc = "Descrição";
                    break;

                case "SUBFAMILIAS":
                    colCaptionsPK.Add("SubFamília");
                    strCaptionDesc = "Descrição";
                    break;

                case "TIPOSARTIGO":
                    colCaptionsPK.Add("Tipo de Artigo");
                    strCaptionDesc = "Descrição";
                    break;

                case "TIPOSCONTA":
                    // Captioned "Conta", the same as its Conta key column.
                    colCaptionsPK.Add("Conta");
                    strCaptionDesc = "Descrição";
                    break;

                case "TIPOSDIMENSAO":
                    colCaptionsPK.Add("Tipo Dimensão");
                    strCaptionDesc = "Descrição";
                    break;

                case "TIPOSLANCAMENTO":
                    // "Tipo Lanc" abbreviates the caption for the TipoLancamento column.
                    colCaptionsPK.Add("Tipo Lanc");
                    strCaptionDesc = "Descrição";
                    break;


                case "TIPOSPESSOAL":
                    colCaptionsPK.Add("Tipo");
                    strCaptionDesc = "Descrição";
                    break;

                case "TIPOSRENDIMENTO":
                    colCaptionsPK.Add("Tipo Rendimento");
                    strCaptionDesc = "Descrição";
                    break;

                case "UNIDADES":
                    colCaptionsPK.Add("Unidade");
                    strCaptionDesc = "Descrição";
                    break;

				// One caption for each of the two PK fields (TipoEntidade, Entidade).
				case "V_ENTIDADES":
					colCaptionsPK.Add("Tipo Entidade");
					colCaptionsPK.Add("Entidade");
					strCaptionDesc = "Nome";
					break;				
				
				case "FILIAIS":
                    colCaptionsPK.Add("Filial");
                    strCaptionDesc = "Descrição";
                    break;

                case "UTILIZADORES":
                    // "Username" labels the Utilizador column; it is the only caption here not
                    // written in Portuguese.
                    colCaptionsPK.Add("Username");
                    strCaptionDesc = "Nome";
                    break;

                default:
                     // An unknown name throws the same error as in the other two lookups, after
                     // the ref parameters were already reset.
                     throw new ArgumentException(String.Format(UserMsg.RES_CHK_UNKNOWN_TABLE, strTable));
            }
        }
    }
}
