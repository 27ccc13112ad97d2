// Stand-in of the host ERP's StdBE100 assembly (stubs/ERP): the 1-based list that the business
// entities use for their line collections (accounting documents, issue 10).
using System.Collections;
using System.Collections.Generic;

namespace StdBE100
{
    public partial class StdBELista : IEnumerable
    {
        readonly List<object> _itens = new List<object>();

        public int NumItens => _itens.Count;
        public dynamic GetEdita(int indice) => _itens[indice - 1];
        public void Insere(object item) => _itens.Add(item);
        public void Remove(int indice) => _itens.RemoveAt(indice - 1);
        public IEnumerator GetEnumerator() => _itens.GetEnumerator();
    }
}
