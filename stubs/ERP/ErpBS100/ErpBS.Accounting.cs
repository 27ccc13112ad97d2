// Stand-in of the host ERP's ErpBS100 assembly (stubs/ERP), accounting part: the
// currency fields of the context, DSO.Plat.FuncoesGlobais, Base.CondsPagamento, the accounting
// documents (kept in memory; their headers and line ids also written to CabecMovCBL/Movimentos of
// the company database, where the library's queries read them), the VAT settlement records, and
// the year-opening objects of each module, which record the operations they are asked to run.
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;

namespace ErpBS100
{
    public partial class ErpBSContexto
    {
        public int IFMesInicio { get; set; } = 1;
        public string MoedaBase { get; set; } = "EUR";
        public string MoedaAlternativa { get; set; } = "USD";
        public int MBaseDecArredonda { get; set; } = 2;
        public int MAltDecArredonda { get; set; } = 2;
    }

    public partial class ErpBSFuncoesGlobais
    {
        /// <summary>
        /// semChavetas is ignored. Guid.ToString() always gives the form without braces, while the
        /// platform's function gives braces when the argument is false.
        /// </summary>
        public string CriaGuid(bool semChavetas) => Guid.NewGuid().ToString();
        public int MapeiaMesCivilMesContabilistico(int mesCivil, int mesInicio) => (mesCivil - mesInicio + 12) % 12 + 1;
    }

    public partial class ErpBSPlat
    {
        public ErpBSFuncoesGlobais FuncoesGlobais { get; } = new ErpBSFuncoesGlobais();
    }

    public partial class ErpBSCondsPagamento
    {
        /// <summary>
        /// The payment condition is ignored and the given date comes back as the due date. The
        /// ERP's CondsPagamento derives the due date from the condition's terms.
        /// </summary>
        public DateTime CalculaDataVencimento(DateTime data, string condPag) => data;
    }

    public partial class ErpBSBase
    {
        public ErpBSCondsPagamento CondsPagamento { get; } = new ErpBSCondsPagamento();
    }

    public partial class ErpBSDocumentosCBL
    {
        readonly ErpBS _bs;
        public ErpBSDocumentosCBL(ErpBS bs) { _bs = bs; }

        public Dictionary<string, dynamic> Gravados { get; } = new Dictionary<string, dynamic>();
        public List<object[]> ReflexoesPedidas { get; } = new List<object[]>();

        object Executa(string sql, bool escalar, params object[] valores)
        {
            using (var conn = new OdbcConnection(_bs.DSO.BDAPL.ConnectionString))
            using (var cmd = new OdbcCommand(sql, conn))
            {
                conn.Open();
                foreach (var v in valores) cmd.Parameters.AddWithValue("?", v ?? DBNull.Value);
                return escalar ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
            }
        }

        public void Actualiza(dynamic doc)
        {
            if (string.IsNullOrEmpty((string)doc.ID)) doc.ID = Guid.NewGuid().ToString();
            if (doc.NumDiario <= 0)
                doc.NumDiario = Convert.ToInt32(Executa("SELECT COALESCE(MAX(NumDiario),0)+1 FROM CabecMovCBL WHERE TipoLancamento=? AND Ano=? AND Diario=?",
                    true, (string)doc.TipoLancamento, (int)doc.Ano, (string)doc.Diario));
            Apaga((string)doc.ID);
            Executa("INSERT INTO CabecMovCBL (ID, TipoLancamento, Ano, Diario, NumDiario, Documento, Serie, NumDoc, Descricao) VALUES (?,?,?,?,?,?,?,?,?)", false,
                (string)doc.ID, (string)doc.TipoLancamento, (int)doc.Ano, (string)doc.Diario, (int)doc.NumDiario, (string)doc.Doc, (string)doc.Serie, (int)doc.NumDoc, (string)doc.Descricao);
            foreach (dynamic linha in doc.LinhasGeral)
                Executa("INSERT INTO Movimentos (Id, IdCabec) VALUES (?,?)", false, (string)(linha.ID ?? Guid.NewGuid().ToString()), (string)doc.ID);
            Gravados[(string)doc.ID] = doc;
        }

        void Apaga(string id)
        {
            Executa("DELETE FROM Movimentos WHERE IdCabec=?", false, id);
            Executa("DELETE FROM CabecMovCBL WHERE ID=?", false, id);
        }

        public dynamic EditaComum(int ano, string diario, int numDiario, ref string tipoLancamento)
        {
            string tipo = tipoLancamento;
            dynamic doc = Gravados.Values.FirstOrDefault(d => d.Ano == ano && d.Diario == diario && d.NumDiario == numDiario && d.TipoLancamento == tipo);
            if (doc == null) throw new InvalidOperationException($"Document {numDiario}/{diario}[{ano}] does not exist.");
            return doc;
        }

        public void Remove(int ano, string diario, int numDiario, bool validaAnulacao, ref string tipoLancamento)
        {
            RemoveID((string)EditaComum(ano, diario, numDiario, ref tipoLancamento).ID);
        }

        public void RemoveID(string id)
        {
            if (!Gravados.Remove(id)) throw new InvalidOperationException($"Document {id} does not exist.");
            Apaga(id);
        }

        /// <summary>Saves and returns a copy of the document (general lines included), numbered anew.</summary>
        public dynamic EstornaDocumento(short ano, string diario, int numDiario, string tipoLancamento, DateTime dataDoc, short anoLanc, short mesLanc, short diaLanc,
            string documento, string diarioDoc, string numDocExterno, string descricao, bool inverteNatureza, int numDoc, string moduloOrigem, string idDocOrigem, string motivo)
        {
            // Only the first four arguments are used, to find the source. Date, description,
            // inverteNatureza and the rest are ignored, so the copy keeps the source's natures and
            // amounts. Because LinhasGeral is get-only, Copia leaves it empty, and the loop below
            // fills it. Cost-centre, function and current-account lines are not copied.
            dynamic orig = EditaComum(ano, diario, numDiario, ref tipoLancamento);
            dynamic est = Copia(orig);
            est.ID = null; est.NumDiario = -1;
            foreach (dynamic l in orig.LinhasGeral)
            {
                dynamic n = Copia(l);
                n.ID = null;
                est.LinhasGeral.Insere(n);
            }
            Actualiza(est);
            return est;
        }

        static object Copia(object src)
        {
            object copy = Activator.CreateInstance(src.GetType());
            foreach (var p in src.GetType().GetProperties().Where(p => p.CanWrite))
                p.SetValue(copy, p.GetValue(src));
            return copy;
        }

        public void PreencheReflexoes(object doc, object opcoes) => ReflexoesPedidas.Add(new[] { doc, opcoes });

        public void PreencheReflexoes(object doc, bool classesIva, bool analitica, bool centrosCusto, bool funcoes, bool classesSelo, bool fluxosCaixa, bool projectos)
            => ReflexoesPedidas.Add(new object[] { doc, classesIva, analitica, centrosCusto, funcoes, classesSelo, fluxosCaixa, projectos });
    }

    /// <summary>VAT settlement records (DL 186), kept in memory.</summary>
    public partial class ErpBSApuramentoIVA
    {
        public List<dynamic> Registos { get; } = new List<dynamic>();

        public void Actualiza(dynamic registo) => Registos.Add(registo);

        public void Remove(short ano, ref string tipoLancamento, short periodo, string motivo, string validacao)
        {
            string tipo = tipoLancamento;
            if (Registos.RemoveAll(r => r.Ano == ano && r.TipoLancamento == tipo && r.Periodo == periodo) == 0)
                throw new InvalidOperationException($"No VAT settlement {tipo} {ano}/{periodo}.");
        }
    }

    public partial class ErpBSContabilidade
    {
        public ErpBSContabilidade(ErpBS bs) { Documentos = new ErpBSDocumentosCBL(bs); }
        public ErpBSDocumentosCBL Documentos { get; }
        public ErpBSApuramentoIVA ApuramentoIVADL186 { get; } = new ErpBSApuramentoIVA();
    }

    /// <summary>Year opening of one module: records each step it runs; the tests name the
    /// operations that fail execution with a message (Falhas) or throw (Erros); "BASE" stands for
    /// the base step.</summary>
    public partial class ErpBSCriacaoExercicios
    {
        public List<string> Executadas { get; } = new List<string>();
        public HashSet<string> Erros { get; } = new HashSet<string>();
        public Dictionary<string, string> Falhas { get; } = new Dictionary<string, string>();

        public bool ValidaOperacoesBase(int anoAnterior, int anoNovo, ref string avisos) => ValidaOperacao("BASE", anoAnterior, anoNovo, ref avisos);
        public bool ExecutaOperacoesBase(int anoAnterior, int anoNovo, ref string avisos) => ExecutaOperacao("BASE", anoAnterior, anoNovo, ref avisos);

        public bool ValidaOperacao(string operacao, int anoAnterior, int anoNovo, ref string avisos) => true;

        public bool ExecutaOperacao(string operacao, int anoAnterior, int anoNovo, ref string avisos)
        {
            if (Erros.Contains(operacao)) throw new InvalidOperationException($"{operacao} crashed");
            Executadas.Add(operacao);
            if (!Falhas.TryGetValue(operacao, out string msg)) return true;
            avisos = msg;
            return false;
        }
    }

    public partial class ErpBSModuloExercicios
    {
        public ErpBSCriacaoExercicios CriacaoExercicios { get; } = new ErpBSCriacaoExercicios();
    }

    public partial class ErpBSCriacaoExerciciosModulos
    {
        public ErpBSCriacaoExercicios Contabilidade { get; } = new ErpBSCriacaoExercicios();
    }

    public partial class ErpBS
    {
        ErpBSContabilidade _contabilidade;
        public ErpBSContabilidade Contabilidade => _contabilidade ?? (_contabilidade = new ErpBSContabilidade(this));
        public ErpBSBase Base { get; } = new ErpBSBase();
        public ErpBSCriacaoExerciciosModulos CriacaoExercicios { get; } = new ErpBSCriacaoExerciciosModulos();
        public ErpBSModuloExercicios ContabilidadeNaoOrganizada { get; } = new ErpBSModuloExercicios();
        public ErpBSModuloExercicios Equipamentos { get; } = new ErpBSModuloExercicios();
        public ErpBSModuloExercicios Producao { get; } = new ErpBSModuloExercicios();
    }
}
