// Stand-in of the host ERP's StdBE100 assembly (stubs/ERP), platform part: the record-state
// enum and the forward-only list object that query results come back in.
using System;
using System.Collections.Generic;

namespace StdBE100
{
    public enum EnumEstadoRegisto
    {
        erSemAlteracao = 0,
        erAlterado = 1,
        erRemovido = 2,
        erInserido = 3,
    }

    /// <summary>A list of rows read forward: named columns with their ADO type codes.</summary>
    public partial class StdBELista
    {
        readonly List<string> nomes = new List<string>();
        readonly List<int> tipos = new List<int>();
        readonly List<object[]> linhas = new List<object[]>();
        int actual;

        public void AdicionaColuna(string nome, int tipoAdo) { nomes.Add(nome); tipos.Add(tipoAdo); }
        public void AdicionaLinha(params object[] valores) => linhas.Add(valores);

        public short NumColunas() => (short)nomes.Count;
        public string Nome(short coluna) => nomes[coluna];
        public void Info(int coluna, ref object tipo, ref int tamanho) { tipo = tipos[coluna]; tamanho = 0; }
        public bool NoFim() => actual >= linhas.Count;
        public object Valor(int coluna)
        {
            if (NoFim()) throw new InvalidOperationException("The list is at its end.");
            return linhas[actual][coluna];
        }
        public void Seguinte() => actual++;
    }
}
