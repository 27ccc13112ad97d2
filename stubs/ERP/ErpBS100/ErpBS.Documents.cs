// Stand-in of the host ERP's ErpBS100 assembly (stubs/ERP), purchase, sales and internal document
// engines: saved documents are kept in memory for the session, numbered per document type and
// series; transform and void copy a saved document into a new one.
using System;
using System.Collections.Generic;
using System.Linq;
using GcpBE100;

namespace ErpBS100
{
    public partial class ErpBSDocumentosGCP
    {
        readonly Dictionary<string, GcpBEDocumento> docs = new Dictionary<string, GcpBEDocumento>();
        readonly Dictionary<string, int> numbers = new Dictionary<string, int>();

        public void Actualiza(GcpBEDocumento doc)
        {
            if (string.IsNullOrEmpty(doc.ID)) doc.ID = Guid.NewGuid().ToString();
            if (doc.NumDoc <= 0)
            {
                string key = doc.Tipodoc + "|" + doc.Serie;
                numbers.TryGetValue(key, out int last);
                doc.NumDoc = numbers[key] = last + 1;
            }
            docs[doc.ID] = doc;
        }

        GcpBEDocumento Find(string filial, string tipodoc, string serie, int numDoc) =>
            docs.Values.FirstOrDefault(d => d.Filial == filial && d.Tipodoc == tipodoc && d.Serie == serie && d.NumDoc == numDoc);

        public bool Existe(string filial, string tipodoc, string serie, int numDoc) => Find(filial, tipodoc, serie, numDoc) != null;

        public void Remove(string filial, string tipodoc, string serie, int numDoc) => docs.Remove(Find(filial, tipodoc, serie, numDoc).ID);

        /// <summary>Unsaved copy of the saved document id under another type; closes the source if asked.</summary>
        public GcpBEDocumento TransformaDocumento(string id, string filial, string tipodoc, string serie, DateTime data, bool fechaOrigem, string observacoes)
        {
            var src = docs[id];
            var doc = Copy(src);
            if (!string.IsNullOrEmpty(filial)) doc.Filial = filial;
            doc.Tipodoc = tipodoc;
            doc.Serie = serie;
            doc.DataDoc = data;
            doc.Observacoes = observacoes;
            if (fechaOrigem) src.Fechado = true;
            return doc;
        }

        /// <summary>Saved copy of the saved document id, numbered anew.</summary>
        public GcpBEDocumento EstornaDocumentoID(string id, string motivo, string observacoes, DateTime data, DateTime dataVencimento)
        {
            var doc = Copy(docs[id]);
            Actualiza(doc);
            return doc;
        }

        // New document of the same class with the source's fields and lines, not yet numbered.
        static GcpBEDocumento Copy(GcpBEDocumento src)
        {
            var doc = CopyProperties(src);
            doc.ID = "";
            doc.NumDoc = 0;
            doc.Fechado = false;
            for (int i = 1; i <= src.Linhas.NumItens; i++) doc.Linhas.Insere(CopyProperties(src.Linhas.GetEdita(i)));
            return doc;
        }

        static T CopyProperties<T>(T src)
        {
            var copy = (T)Activator.CreateInstance(src.GetType());
            foreach (var p in src.GetType().GetProperties().Where(p => p.CanWrite))
                p.SetValue(copy, p.GetValue(src));
            return copy;
        }
    }

    public partial class ErpBSModuloGCP
    {
        public ErpBSDocumentosGCP Documentos { get; } = new ErpBSDocumentosGCP();
    }

    public partial class ErpBS
    {
        public ErpBSModuloGCP Compras { get; } = new ErpBSModuloGCP();
        public ErpBSModuloGCP Vendas { get; } = new ErpBSModuloGCP();
        public ErpBSModuloGCP Internos { get; } = new ErpBSModuloGCP();
    }
}
