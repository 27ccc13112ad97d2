/*
 * Builds, saves and manages ERP documents through one shared flow. CreateBEO in each subclass
 * calls NewBEO, which checks the type and creates the entity, and then fills the fields proper to
 * its kind. AddLine and AddCommentLine append lines, and Save writes the document, optionally in a
 * transaction. Transform, VoidID, RemoveUQ and ExistsUQ pass straight to the business engine. The
 * subclasses supply only the entity class names, the document type table and the engine, and every
 * step runs against the same PRImotor.
 */
using System;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersGCP
    {
        #region BE - Documentos de Compras, Vendas e Internos
        /// <summary>
        /// One document engine of the company (purchases, sales or internal documents): its
        /// entities come from the ERP's GcpBE assembly and are kept through the matching BSO engine.
        /// </summary>
        public abstract class GcpDocuments
        {
            /// <summary>
            /// The same engine that HelpersGCP hands to each of its three document helpers.
            /// </summary>
            protected PRImotor EngineERP;

            /// <summary>
            /// Protected, so only the purchase, sales and internal subclasses build it.
            /// </summary>
            protected GcpDocuments(PRImotor Engine)
            {
                EngineERP = Engine;
            }

            /// <summary>
            /// The assembly name carries the ERP version, so an ERP_VERSION of X loads entities
            /// from "GcpBEX".
            /// </summary>
            protected string DLL_NAME() { return "GcpBE" + EngineERP.ERP_VERSION; }
            protected abstract string CLASS_BEO();
            protected abstract string CLASS_BEOline();
            // Table of the company database that lists the document types of this engine.
            protected abstract string TABLE_DOCTYPES();
            /// <summary>
            /// Each call reads the engine from EngineERP.BSO again instead of caching it.
            /// </summary>
            protected abstract dynamic BSEngine();

            /// <summary>Throws an expected error when the document type is not set up in the company.</summary>
            protected void CheckDocType(string strTipoDoc)
            {
                // The check runs a parameterised lookup on the Documento column through PRImotor,
                // so it joins a transaction if one is open.
                if (!EngineERP.ExecuteQueryReturnExists(TABLE_DOCTYPES(), "Documento", strTipoDoc))
                    throw new ExpectedException(string.Format("O Documento não existe: [{0}]", strTipoDoc));
            }

            /// <summary>New document with the header fields every engine shares; the type must exist.</summary>
            protected dynamic NewBEO(string strFilial, string strTipoDoc, string strSerie, DateTime dtData, string strTipoEntidade, string strEntidade)
            {
                // The type is checked before the entity is created, so an unknown type fails
                // without creating anything.
                CheckDocType(strTipoDoc);
                // The entity class is chosen by the subclass; CreateObjInstance builds it from the
                // versioned assembly.
                dynamic objBEO = EngineERP.CreateObjInstance(DLL_NAME(), CLASS_BEO(), true, false);
                // String inputs pass through Conv.FStr before they are assigned, except Tipodoc,
                // which CheckDocType has just looked up as given.
                objBEO.Filial = Conv.FStr(strFilial);
                objBEO.Tipodoc = strTipoDoc;
                objBEO.Serie = Conv.FStr(strSerie);
                objBEO.DataDoc = dtData;
                objBEO.TipoEntidade = Conv.FStr(strTipoEntidade);
                objBEO.Entidade = Conv.FStr(strEntidade);
                return objBEO;
            }

            /// <summary>
            /// Builds the line from the same versioned line class as AddLine.
            /// </summary>
            public void AddCommentLine(dynamic objBe, string strComment)
            {
                // A comment line has no article: only its text.
                dynamic objLine = EngineERP.CreateObjInstance(DLL_NAME(), CLASS_BEOline(), true, false);
                objLine.Descricao = Conv.FStr(strComment);
                // Insere appends, so comment and article lines keep the order of the calls.
                objBe.Linhas.Insere(objLine);
            }

            /// <summary>
            /// Only the first discount field (Desconto1) is set. A blank description is stored as
            /// the empty string.
            /// </summary>
            public void AddLine(dynamic objBe, string strArtigo, double dblQuantidade, string strArmazem, string strLocalizacao, string strUnidade, string strLote, double dblPrecUnit, double dblDesconto = 0, string strDescricao = "")
            {
                dynamic objLine = EngineERP.CreateObjInstance(DLL_NAME(), CLASS_BEOline(), true, false);
                objLine.Artigo = Conv.FStr(strArtigo);
                objLine.Quantidade = dblQuantidade;
                objLine.Armazem = Conv.FStr(strArmazem);
                objLine.Localizacao = Conv.FStr(strLocalizacao);
                objLine.Unidade = Conv.FStr(strUnidade);
                objLine.Lote = Conv.FStr(strLote);
                objLine.PrecUnit = dblPrecUnit;
                objLine.Desconto1 = dblDesconto;
                objLine.Descricao = Conv.FStr(strDescricao);
                objBe.Linhas.Insere(objLine);
            }

            /// <summary>
            /// Saves the document; its type is checked again (a transformed document takes the
            /// target type). With blnTransaction false the caller's open transaction holds the save.
            /// </summary>
            public void Save(dynamic objBe, bool blnTransaction = true, bool blnCheckDocType = true)
            {
                // The check reads the type from the document itself, so a transformed document is
                // checked against its new type.
                if (blnCheckDocType) CheckDocType(Conv.FStr(objBe.Tipodoc));
                // No transaction is begun or closed here; Actualiza runs within whatever PRImotor
                // transaction the caller already has open.
                if (!blnTransaction)
                {
                    BSEngine().Actualiza(objBe);
                    return;
                }
                // Begin opens the transaction on PRImotor's ODBC connection, and Commit or
                // Rollback below always closes it again.
                EngineERP.BeginTransaction();
                try
                {
                    BSEngine().Actualiza(objBe);
                    EngineERP.CommitTransaction();
                }
                catch (Exception)
                {
                    // Rollback clears PRImotor's transaction before the error is rethrown with its
                    // stack intact, so later queries run outside a transaction.
                    EngineERP.RollbackTransaction();
                    throw;
                }
            }

            /// <summary>New (unsaved) document of type strTipoDoc made from the saved document strID.</summary>
            public dynamic Transform(string strID, string strFilial, string strTipoDoc, string strSerie, DateTime dtData, bool blnFechaOrigem, string strObservacoes)
            {
                // Only the target type is checked; the source document strID is left to the
                // engine.
                CheckDocType(strTipoDoc);
                return BSEngine().TransformaDocumento(strID, strFilial, strTipoDoc, strSerie, dtData, blnFechaOrigem, strObservacoes);
            }

            /// <summary>Voids the saved document strID; objBeVoid receives the saved reversal document.</summary>
            public void VoidID(string strID, ref dynamic objBeVoid, string strMotivo, string strObservacoes, DateTime dtData, DateTime dtDataVencimento)
            {
                // No type check is done here; the engine finds the document by its ID alone.
                objBeVoid = BSEngine().EstornaDocumentoID(strID, strMotivo, strObservacoes, dtData, dtDataVencimento);
            }

            /// <summary>
            /// The four values together are the document's key (branch, type, series, number), as
            /// ExistsUQ takes them.
            /// </summary>
            public void RemoveUQ(string strFilial, string strTipoDoc, string strSerie, int intNumDoc)
            {
                BSEngine().Remove(strFilial, strTipoDoc, strSerie, intNumDoc);
            }

            public bool ExistsUQ(string strFilial, string strTipoDoc, string strSerie, int intNumDoc)
            {
                // The engine's answer is coerced to bool with Conv.FBool.
                return Conv.FBool(BSEngine().Existe(strFilial, strTipoDoc, strSerie, intNumDoc));
            }
        }

        /// <summary>
        /// Purchase documents use the DocumentosCompra type table and the BSO.Compras engine.
        /// </summary>
        public class GcpPurchases : GcpDocuments
        {
            public GcpPurchases(PRImotor Engine) : base(Engine) { }
            protected override string CLASS_BEO() { return "GcpBEDocumentoCompra"; }
            protected override string CLASS_BEOline() { return "GcpBELinhaDocumentoCompra"; }
            protected override string TABLE_DOCTYPES() { return "DocumentosCompra"; }
            protected override dynamic BSEngine() { return EngineERP.BSO.Compras.Documentos; }

            /// <summary>Purchase document: the supplier's own document date and number go with it.</summary>
            public dynamic CreateBEO(string strFilial, string strTipoDoc, string strSerie, DateTime dtData, string strTipoEntidade, string strEntidade, DateTime dtDataDocExterno, string strNumDocExterno = "")
            {
                dynamic objBEO = NewBEO(strFilial, strTipoDoc, strSerie, dtData, strTipoEntidade, strEntidade);
                // The external date is always set, while the external number defaults to the empty
                // string.
                objBEO.DataDocExterno = dtDataDocExterno;
                objBEO.NumDocExterno = Conv.FStr(strNumDocExterno);
                return objBEO;
            }
        }

        /// <summary>
        /// Sales documents use the DocumentosVenda type table and the BSO.Vendas engine.
        /// </summary>
        public class GcpSales : GcpDocuments
        {
            public GcpSales(PRImotor Engine) : base(Engine) { }
            protected override string CLASS_BEO() { return "GcpBEDocumentoVenda"; }
            protected override string CLASS_BEOline() { return "GcpBELinhaDocumentoVenda"; }
            protected override string TABLE_DOCTYPES() { return "DocumentosVenda"; }
            protected override dynamic BSEngine() { return EngineERP.BSO.Vendas.Documentos; }

            public dynamic CreateBEO(string strFilial, string strTipoDoc, string strSerie, DateTime dtData, string strTipoEntidade, string strEntidade, string strObservacoes = "")
            {
                dynamic objBEO = NewBEO(strFilial, strTipoDoc, strSerie, dtData, strTipoEntidade, strEntidade);
                objBEO.Observacoes = Conv.FStr(strObservacoes);
                return objBEO;
            }
        }

        /// <summary>
        /// Internal documents use the DocumentosInternos type table and the BSO.Internos engine.
        /// </summary>
        public class GcpInternals : GcpDocuments
        {
            public GcpInternals(PRImotor Engine) : base(Engine) { }
            protected override string CLASS_BEO() { return "GcpBEDocumentoInterno"; }
            protected override string CLASS_BEOline() { return "GcpBELinhaDocumentoInterno"; }
            protected override string TABLE_DOCTYPES() { return "DocumentosInternos"; }
            protected override dynamic BSEngine() { return EngineERP.BSO.Internos.Documentos; }

            /// <summary>
            /// Internal document. An empty currency and a zero exchange rate leave the engine's
            /// defaults (the rate stays as the entity holds it).
            /// </summary>
            public dynamic CreateBEO(string strFilial, string strTipoDoc, string strSerie, DateTime dtData, string strTipoEntidade, string strEntidade, string strObservacoes = "",
                string strMoeda = "", string strNome = "", string strMorada = "", string strLocalidade = "", string strCodPostal = "", string strNumContribuinte = "", string strPais = "",
                string strReferencia = "", double dblCambio = 0, string strNumDocExterno = "", string strCentroCusto = "")
            {
                dynamic objBEO = NewBEO(strFilial, strTipoDoc, strSerie, dtData, strTipoEntidade, strEntidade);
                objBEO.Observacoes = Conv.FStr(strObservacoes);
                if (Conv.FStr(strMoeda).Length > 0) objBEO.Moeda = strMoeda;
                // Any non-zero rate, whatever its sign, replaces the value the new entity holds.
                if (dblCambio != 0) objBEO.Cambio = dblCambio;
                return objBEO;
            }
        }
        #endregion
    }
}
